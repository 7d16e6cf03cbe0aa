/*
 * Runs a countdown text and a kill-count text on legacy UI Text. The timeN methods set this
 * countdown and forward the same length to a timenew component found by tag, so both displays
 * count from the same value. timeoncount selects a blank display (0), the rounded seconds (1) or
 * the word "Time" (2). zcounton toggles the kill text.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeandotherthings : MonoBehaviour
{
    public Text time1;
    public Text zkillstext;
    public int zombiecount;
    public int timeoncount;
    public float timeleft;
	public texter txt;
	public timenew tmn;
	public int zcounton;
    // Start is called before the first frame update
    void Start()
    {
        timeleft = 4f;
        timeoncount = 0; 
    }

    // Update is called once per frame
    void Update()
    {
		// These references are looked up each frame, and a missing tag keeps the last one found.
		// The timeN methods call tmn, so a timenew object must have been found first.
		var textfind = GameObject.FindWithTag("texterer");
       		 if(textfind != null){
      		 txt = textfind.GetComponent<texter>();
        }
		var timefind = GameObject.FindWithTag("tnew");
       		 if(timefind != null){
      		 tmn = timefind.GetComponent<timenew>();
        }

        timeleft -= Time.deltaTime;
        if (timeoncount == 0)
        {
            time1.text = string.Empty;
        }
        if (timeoncount == 1)
        {
            // The "f0" format rounds to whole seconds, so 3.6 shows as "4". timeleft keeps
            // decreasing after it passes zero.
            time1.text = string.Empty + timeleft.ToString("f0");
       
		}
		if (timeoncount == 2)
        {
            time1.text = "Time";
			}
		if(zcounton == 0){
				zkillstext.text = string.Empty;
			}
		if(zcounton == 1){
			zkillstext.text = "KILLZ: " + zombiecount;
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

	public void pretimeon()
    {
        timeoncount = 2;
	}

	//each function changes time based on length 
    public void time60()
    {   
        timeoncount = 1;
        timeleft = 60f;
		// timeleft on timenew is set to the same length here.
		tmn.time60();
	}

	public void time20()
    {   
        timeoncount = 1;
        timeleft = 20f;
		tmn.time20();
	}

	public void time18()
    {   
        timeoncount = 1;
        timeleft = 18f;
		tmn.time18();
	}

	public void time15()
    {   
        timeoncount = 1;
        timeleft = 15f;
		tmn.time15();
	}

	public void time12()
    {   
        timeoncount = 1;
        timeleft = 12f;
		tmn.time12();
	}

	public void time10()
    {   
        timeoncount = 1;
        timeleft = 10f;
		tmn.time10();
	}

	


	/// <summary>
	/// This counter feeds the "KILLZ:" text only; texter keeps its own separate count.
	/// </summary>
	public void deadzombie()
    {   
		zombiecount += 1;
	}

	public void punchbaron(){

	}

	public void punchbaroff(){
		
	}

	public void alloff(){
		
	}
	public void hit(){
		alloff();
	}
		public void hit2(){
        alloff();

	}
		public void hit3(){
		alloff();
	}


	public void restart(){
		zombiecount = 0;

	}

	/// <summary>
	/// counton and countoff only forward to zdeadon and zdeadoff.
	/// </summary>
	public void counton()
    {
        zdeadon();
    }
    public void countoff(){
        zdeadoff();
    }

      public void zdeadon(){
        zcounton = 1;
    }
    public void zdeadoff(){
        zcounton = 0;
    }
}
