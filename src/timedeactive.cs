using UnityEngine;

/// <summary>
/// Hides this object 2 seconds after the timer passes zero. The timer is set back to zero first, so
/// the object can be turned on again and used again.
/// </summary>
public class timedeactive : MonoBehaviour
{
    public float timeleft;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timeleft -= Time.deltaTime;
        if( timeleft < -2)
        {
            timeleft = 0;
            gameObject.SetActive (false);
        }
        
    }
}
