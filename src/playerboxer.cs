/*
 * Holds the player boxer's animations, damage and punch powers. count is damage taken: side hits
 * add 2, block hits add 1, and 20 triggers the death animation and levelcheck.playerdead.
 * powertypecount picks the punch mode: 0 is normal jabs with a half-second cooldown per hand, 1 is
 * a single fire punch, and 2 is five seconds of fast lightning punches. Update advances every
 * timer and keeps the glove and lightning visuals in step with the mode. Power and health changes
 * are mirrored to buttonsspecials.
 */
using UnityEngine;

public class playerboxer : MonoBehaviour 
{
	private Animator anim;

	private int leftjabHash = Animator.StringToHash("leftjab");
	private int rightjabHash = Animator.StringToHash("rightjab");
	private int hjabHash = Animator.StringToHash("hjab");
	private int uppercutHash = Animator.StringToHash("uppercut");
	private int hitHash = Animator.StringToHash("hit");
	private int ldodgeHash = Animator.StringToHash("ldodge");
	private int rdodgeHash = Animator.StringToHash("rdodge");
	private int lefthitHash = Animator.StringToHash("lefthit");
	private int righthitHash = Animator.StringToHash("righthit");
	private int deadHash = Animator.StringToHash("dead");
	private int idleHash = Animator.StringToHash("idle");
	private int pushHash = Animator.StringToHash("push");
	private int blockHash = Animator.StringToHash("block");

	private int lfastHash = Animator.StringToHash("lfast");
	private int rfastHash = Animator.StringToHash("rfast");


	/// <summary>
	/// count is damage taken, from 0 up to 20, at which the boxer dies.
	/// </summary>
	public int oncount;
	public int count;
	/// <summary>
	/// Cooldown after a side hit; oncount1 is 1 while it is running, which blocks further side
	/// hits.
	/// </summary>
	public float timeleft1;
	public int oncount1;

	public levelcheck ln;
	public buttonsspecials bsp;



	public float lightningtime;
	public GameObject lightningbox1;
	public GameObject lightningbox2;

	public int firepunchcount;
	public float firepunchtime;
	public GameObject firegloves;
	public GameObject firegloves2;


	public int pushwavecount;
	public GameObject pushwave;


	public int mightywavecount;
	public GameObject mightywave;


	/// <summary>
	/// 0 is normal, 1 is a fire punch armed or just thrown, and 2 is lightning.
	/// </summary>
	public int powertypecount;
	/// <summary>
	/// Right-hand cooldown; punchthrowntimeleft is the left-hand one.
	/// </summary>
	public float punchthrowntime;
	public float punchthrowntimeleft;

	public int handcount;

	public GameObject powerpunchtrigleft;
	public GameObject powerpunchtrigright;


	void Start () {

		anim = GetComponent<Animator> ();
	}


	void Update () 
	{
		// Looked up by tag each frame; if a tag is missing, the old reference is kept.
		GameObject sbuttonObject = GameObject.FindWithTag ("sbutton");
		if (sbuttonObject != null) 
		{
			bsp = sbuttonObject.GetComponent <buttonsspecials>();
		}
		GameObject lcObject = GameObject.FindWithTag ("lc");
		if (lcObject != null) 
		{
			ln = lcObject.GetComponent <levelcheck>();
		}

		punchthrowntime -= Time.deltaTime;
		punchthrowntimeleft -= Time.deltaTime;

		lightningtime -= Time.deltaTime;
		// Lightning visuals show only while its five seconds last; they are hidden below zero and
		// whenever the mode is 0.
		if (powertypecount == 2 && lightningtime >= 0) {

			lightningbox1.SetActive (true);
			lightningbox2.SetActive (true);
		}

		if (lightningtime < 0) {

			lightningbox1.SetActive (false);
			lightningbox2.SetActive (false);
		}

		firepunchtime -= Time.deltaTime;
		if (powertypecount == 1 && firepunchcount >= 1) {

			firegloves.SetActive (true);
			firegloves2.SetActive (true);
		}


		// The frame in which firepunchtime passes zero, however long, returns to normal punches
		// after a fire punch.
		if (firepunchtime < 0 && firepunchtime + Time.deltaTime >= 0) {
			powertypecount = 0;
		}

		// Fire gloves stay on until firepunchtime runs out, so a thrown fire punch keeps its
		// gloves for 1 s.
		if (powertypecount == 0) {

			if (firepunchtime < 0) {

				firegloves.SetActive (false);
				firegloves2.SetActive (false);
			}


			lightningbox1.SetActive (false);
			lightningbox2.SetActive (false);
		}





		timeleft1 -= Time.deltaTime;
		if (timeleft1 >= 0) {
			oncount1 = 1;
		}
		if (timeleft1 < 0) {
			oncount1 = 0;
		}


	}


	/// <summary>
	/// Plays the full hit and updates the bar, but adds no damage.
	/// </summary>
	public void zstrick()
	{
		if (count < 20) {

			anim.SetTrigger (hitHash);

			bsp.fullhit ();

			deathcheck ();
		}
	}


	/// <summary>
	/// Each side hit adds 2 damage, so ten hits kill from full health, at most one per second.
	/// </summary>
	public void lstrick1()
	{
		if (count < 20 && oncount1 == 0) {
			lefthit ();
			timeleft1 = 1f;
		}
	}

	public void lefthit()
	{
		anim.SetTrigger (lefthitHash);

		bsp.fullhit ();

		count += 2;
		deathcheck ();
	}



	public void rstrick1()
	{
		if (count < 20 && oncount1 == 0) {
			righthit ();
			timeleft1 = 1f;
		}
	}

	public void righthit()
	{
		anim.SetTrigger (righthitHash);

		bsp.fullhit ();

		count += 2;
		deathcheck ();
	}





	/// <summary>
	/// A blocked hit costs 1, half a side hit.
	/// </summary>
	public void blockhit()
	{
		count ++;
		deathcheck ();
	}


	/// <summary>
	/// Every damage path funnels through here, so reaching 20 by any route ends the fight.
	/// </summary>
	public void deathcheck()
	{
		if (count >= 20) {
			
			anim.SetTrigger (deadHash);
			ln.playerdead ();
		}
	}

	public void deadtime()
	{
		count = 20;
		deathcheck ();
	}


	public void restart()
	{
		count = 0;
		anim.SetTrigger (idleHash);

		bsp.restart ();
	}



	/// <summary>
	/// Locks both hands out of normal jabs for 0.5 s.
	/// </summary>
	public void nopunch()
	{
		punchthrowntimeleft = 0.5f;
		punchthrowntime = 0.5f;
	}



	/// <summary>
	/// Normal jabs wait for the left cooldown; a fire punch ignores it and spends the single
	/// charge, and lightning punches have no cooldown.
	/// </summary>
	public void lpunch()
	{
		if (powertypecount == 0 && punchthrowntimeleft <= 0) {
			
			punchthrowntimeleft = 0.5f;
			anim.SetTrigger (leftjabHash);

		}

		if (powertypecount == 1 && firepunchcount > 0) {
		
			anim.SetTrigger (leftjabHash);
			firepunchtime = 1f;
			firepunchcount = 0;
			bsp.powerdec ();
			powerpunchtrigleft.SetActive (true);
		}

		if (powertypecount == 2) {
			
			if (lightningtime >= 0) {
				anim.SetTrigger (lfastHash);

			}

			// A punch after lightning expires is what returns the mode to normal.
			if (lightningtime < 0) {
				powertypecount = 0;

			}
		}


	}
	public void rpunch()
	{
		if (powertypecount == 0 && punchthrowntime <= 0) {
			
			punchthrowntime = 0.5f;
			anim.SetTrigger (rightjabHash);

		}

		if (powertypecount == 1 && firepunchcount > 0) {

			anim.SetTrigger (rightjabHash);
			firepunchtime = 1f;
			firepunchcount = 0;
			bsp.powerdec ();
			powerpunchtrigright.SetActive (true);
		}

		if (powertypecount == 2) {

			if (lightningtime >= 0) {
				anim.SetTrigger (rfastHash);
			}

			if (lightningtime < 0) {
				powertypecount = 0;
			}
		}

	}


	public void ldodge()
	{
		anim.SetTrigger (ldodgeHash);

	}
	public void rdodge()
	{
		anim.SetTrigger (rdodgeHash);

	}


	public void powerpunch()
	{
		anim.SetTrigger (uppercutHash);
	}

	public void littleblock()
	{
	}


	public void lightningpunch()
	{
		allpowersoff ();

		lightningtime = 5f;
		powertypecount = 2;
	}

	/// <summary>
	/// Refused while lightning is active or within 0.1 s of its end; allpowersoff sets -1, which
	/// allows it.
	/// </summary>
	public void firepunch()
	{
		if (lightningtime < -0.1f) {
			allpowersoff ();

			firepunchcount = 1;
			powertypecount = 1;
		}
	}

	/// <summary>
	/// Leaves lightningtime at -1 so fire can be armed straight after.
	/// </summary>
	public void allpowersoff()
	{
		powertypecount = 0;
		firepunchcount = 0;

		lightningtime = -1;

		firegloves.SetActive (false);
		firegloves2.SetActive (false);


		lightningbox1.SetActive (false);
		lightningbox2.SetActive (false);
	}


	public void pwave()
	{
		Instantiate (pushwave, transform.position, transform.rotation);
	}


	public void mwave()
	{
		Instantiate (mightywave, transform.position, transform.rotation);
	}


	/// <summary>
	/// Heals 6, floored at 0: for example, 10 becomes 4 and 5 becomes 0.
	/// </summary>
	public void healthboost()
	{
		if (count < 7) {
			count = 0;
		}
		if (count > 6) {
			count -= 6;
		}
		bsp.healer ();
	}


	public void selfdestruct()
	{
		bsp.restart ();
		Destroy (this.gameObject);
	}


	public void halfjab()
	{
		anim.SetTrigger (hjabHash);
	}

	/// <summary>
	/// Sets damage to 10, half the lethal 20, whatever it was before.
	/// </summary>
	public void injury()
	{
		count = 10;
		bsp.injury2 ();
	}


}
