using UnityEngine;

/// <summary>
/// Turns on the start button 12 seconds after the timer starts, then destroys itself half a second
/// later.
/// </summary>
public class startbutton : MonoBehaviour
{
	public float timeleft;
   public GameObject startbuttoner;
   	public int count;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       timeleft -= Time.deltaTime;

		// The count check makes sure the button is turned on only once.
		if(timeleft < -12){
			count++;
			if(count == 1){
				startbuttoner.SetActive(true);
			}
		}

		if(timeleft < -12.5){
		 Destroy(gameObject);
		}
    }
}
