using UnityEngine;

/// <summary>
/// Counts down from 10 and shows bonus once 5 or less is left. At 2 it hides both objects and sets
/// the timer back to 10, so the object can be used again.
/// </summary>
public class timedeactive3 : MonoBehaviour
{
    public float timeleft;
	public GameObject bonus;
    // Start is called before the first frame update
    void Start()
    {
        // Start runs only once, so each reuse after that relies on the timer being set back below.
        timeleft = 10;
    }

    // Update is called once per frame
    void Update()
    {

        timeleft -= Time.deltaTime;

		if(timeleft > 5){
				bonus.SetActive(false);
		}
		if(timeleft <= 5){
				bonus.SetActive(true);
		}

        if( timeleft < 2)
        {
        	timeleft = 10;
            bonus.SetActive(false);
            gameObject.SetActive (false);

        }
        
    }
}
