/*
 * Shows a whole-second countdown on this object's TextMeshProUGUI while timeoncount is 1, and a
 * blank text otherwise. The timeN methods only reset the remaining time; timeandotherthings calls
 * them alongside its own countdown.
 */
using UnityEngine;
using TMPro;

public class timenew : MonoBehaviour
{

     public TextMeshProUGUI timeText;
    public int timeoncount;
    public float timeleft;
    // Start is called before the first frame update
    void Start()
    {
       timeText = GetComponent<TextMeshProUGUI>();
        // timeleft counts down from 4 even while it is hidden, so timeon without a timeN call
        // shows whatever value remains.
        timeleft = 4f;
        timeoncount = 0; 
    }

    // Update is called once per frame
    void Update()
    {
       timeleft -= Time.deltaTime;
        if (timeoncount == 0)
        {
            timeText.text = string.Empty;
        }
        if (timeoncount == 1)
        {
            // The "f0" format rounds, so 9.5 or more shows as "10".
            timeText.text = string.Empty + timeleft.ToString("f0");
		} 
    }
    public void timeon()
    {   
        timeoncount = 1;
    }

    public void timeoff()
    {
        timeoncount = 0;
    }

    //each function changes time based on length 
    public void time60()
    {   
        timeleft = 60f;
	}

	public void time20()
    {   
        timeleft = 20f;
	}

	public void time18()
    {   
        timeleft = 18f;
	}

	public void time15()
    {   
        timeleft = 15f;
	}

	public void time12()
    {   
        timeleft = 12f;
	}

	public void time10()
    {   
        timeleft = 10f;
	}


  
}
