/*
 * Shows hit commentary signs and counts slays. allowcommenttime, ticked down in Update, gates the
 * signs: weak, good and deathcounter act only once it is at or below zero, while dontallowcomment
 * and deathcounter push it up to 2 or 4 seconds. good and cool both raise slayedcount, but only
 * cool runs slaytest, whose milestones clear the signs through deathcounter.
 */
using UnityEngine;

public class zombieswitches : MonoBehaviour

{
	public GameObject punchbox1;
	public float timeleft;
	public int count;
	public GameObject weakshot;
	public GameObject niceshot;
	public GameObject coolshot;
	public GameObject reapercounter;
	public int slayedcount;
	public int oncount;
	/// <summary>
	/// Zero or below means signs may show; allowcomment sets it to 0 to allow them at once.
	/// </summary>
	public float allowcommenttime;
	Animator anim;
    int idleHash = Animator.StringToHash("idle");
    int weakHash = Animator.StringToHash("weak");
    int goodHash = Animator.StringToHash("good");
    int coolHash = Animator.StringToHash("cool");
    int slayHash = Animator.StringToHash("slay");



	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
    {
		allowcommenttime -= Time.deltaTime;
    }

    public void punchthrow()
    {        
    }

 	public void punchstop()
    {        
    }
    public void bigpunchthrow()
    {        
       
    }
    public void pushed()
    {        
       
    }
	 public void alloff()
    {        
        
    }

    public void hit()
    {
    }
	   

	public void hit2()
    {
    }

	   public void hit3()
    {
    }
	   public void recharge1()
    {
    }
	
	 public void rest()
    {
    }



	public void weak()
    {
		if (allowcommenttime <= 0) {
	weakshot.SetActive (true);
          
		}
    }
	 /// <summary>
	 /// Counts a slay even while comments are blocked; the sign swap happens only when allowed, and
	 /// slaytest is not run.
	 /// </summary>
	 public void good()
    {
		slayedcount += 1;
          if (allowcommenttime <= 0) {
			  weakshot.SetActive (false);
		          niceshot.SetActive (true);
			}
		  
    }
	 /// <summary>
	 /// coolshot is shown after slaytest, so it stays visible even when a milestone has just hidden
	 /// it.
	 /// </summary>
	 public void cool()
    {
		slayedcount += 1;
		slaytest ();
		 coolshot.SetActive (true);
    }
	public void allsigns()
    {
		weakshot.SetActive (true);
		niceshot.SetActive (true);
		coolshot.SetActive (true);
		reapercounter.SetActive (true);
    }
	 public void allowcomment()
    {
allowcommenttime = 0;
    }
	 	 public void dontallowcomment()
    {
allowcommenttime = 2;
    }
	public void reaps()
    {
		reapercounter.SetActive (true);
    }
	public void endcomment()
    {
		reapercounter.SetActive (false);
    }
	 /// <summary>
	 /// Only exact counts trigger. If good raises slayedcount to 3 and cool then raises it to 4,
	 /// milestone 3 passes without clearing, and nothing fires past 20.
	 /// </summary>
	 public void slaytest()
    {
if (slayedcount == 3) {
	deathcounter ();
}
if (slayedcount == 6) {
	deathcounter ();
}
if (slayedcount == 10) {
	deathcounter ();
}
if (slayedcount == 15) {
	deathcounter ();
}
if (slayedcount == 20) {
	deathcounter ();
}
    }
	/// <summary>
	/// When allowed, clears all three signs and blocks new ones for 4 seconds.
	/// </summary>
	public void deathcounter()
    {
		if (allowcommenttime <= 0) {
weakshot.SetActive (false);
niceshot.SetActive (false);
coolshot.SetActive (false);
			allowcommenttime = 4;
		}
    }
	 public void zattackon()
    {
        
       
    }
	 public void zattackoff()
    {
        
       
    }
	public void pbaron()
    {
        
       
    }
	 public void pbaroff()
    {
        
       
    }
	 public void reset()
    {
        
       slayedcount = 0;
    }
}
