/*
 * Runs a prize machine with three timers. About 4.5 s after a reset, buttontime brings up the push
 * button and a countdown. switchon (the press) starts timeleft at 0 and draws a prize from 0 to 7.
 * About 8 s later, check reveals the prize and applies it through buttonsspecials. When endtime
 * passes -8, the machine resets and calls levelnew.endpack, with or without a press.
 */
using UnityEngine;
using UnityEngine.UI;

public class prizemachine : MonoBehaviour 
{
	private Animator anim;

	private int goHash = Animator.StringToHash("go");
	private int idleHash = Animator.StringToHash("idle");

	/// <summary>
	/// Starts at -10, already below every window, so nothing fires until switchon sets it to 0.
	/// </summary>
	public float timeleft;

	/// <summary>
	/// The countdown shows endtime + 8, so the display reaches 0 when the reset fires.
	/// </summary>
	public float endtime;
	public float buttontime;
	/// <summary>
	/// Latch so only the first press counts; check zeroes it.
	/// </summary>
	public int buttoncount;

	public int count;
	public int checkcount;

	public GameObject power;
	public GameObject speed;
	public GameObject health;
	public GameObject breakout;
	public GameObject time;
	public GameObject bad;
	public GameObject ill;
	public GameObject money;
	public GameObject explo;
	public GameObject press;

	public GameObject mpack;

	public GameObject pushbutton;

	public levelnew ln;
	public buttonsspecials bsp;

	public Text timeText;

	public GameObject GOLDBEHIND;

	public GameObject buttonsound;

	public int timeoncount;
	public float endtime2;


	public int adcount;
	public GameObject loadingscreen;

	public GameObject loadvidbox;
	public GameObject bannerplaybox;
	public GameObject bannerkillbox;
	public GameObject rewardloadbox;


	void Start () 
	{
		anim = GetComponent<Animator> ();

		timeleft = -10f;

		buttontime = 4f;
		endtime = 4f;
	}

	void Update () 
	{

		GameObject l1Object = GameObject.FindWithTag ("l1");
		if (l1Object != null) 
		{
			ln = l1Object.GetComponent <levelnew>();
		}

		GameObject sbuttonObject = GameObject.FindWithTag ("sbutton");
		if (sbuttonObject != null) 
		{
			bsp = sbuttonObject.GetComponent <buttonsspecials>();
		}
	
		timeleft -= Time.deltaTime;
		endtime -= Time.deltaTime;
		buttontime -= Time.deltaTime;

		endtime2 = endtime + 8;

		if (timeoncount == 0) {
			timeText.text = string.Empty;
		}
		if (timeoncount == 1) {
			
			timeText.text = string.Empty + endtime2.ToString ("f0");
		}



		if (timeleft < -7f && timeleft > -8f) {

			explo.SetActive (true);
			pushbutton.SetActive (false);
		}


		if (timeleft < -8f && timeleft > -9f) {
			checkcount++;
			if (checkcount == 1) {
				check ();
			}
		}

		// On the first frame after a reset (buttontime is 4, inside the range), the ad boxes are
		// shown once, held by adcount.
		if (buttontime < 9.5f && buttontime > -8f) {
			adcount++;
			if (adcount == 1) {

				bannerplaybox.SetActive (true);
				loadvidbox.SetActive (true);
				rewardloadbox.SetActive (true);
			}

		}

		// About 4.5 to 5 s after a reset, the loading screen goes away and the press prompt
		// appears.
		if (buttontime < -0.5f && buttontime > -1f) {
			loadingscreen.SetActive (false);
			pushbutton.SetActive (true);
			press.SetActive (true);
			timeoncount = 1;
		}


		// With no press this fires 12 s after a reset; a press sets endtime to 9, so it fires
		// about 17 s after the press.
		if (endtime < -8f) {
			
			alloff ();

			buttontime = 4f;
			endtime = 4f;

			timeleft = -10f;

			checkcount = 0;
			adcount = 0;
			bannerkillbox.SetActive (true);
			loadingscreen.SetActive (true);

			ln.endpack ();

			pushbutton.SetActive (false);

			GOLDBEHIND.SetActive (false);
			buttonsound.SetActive (false);

			timeoncount = 0;
			mpack.SetActive (false);
		}

	}







	public void switchon()
	{
		buttoncount++;
		if (buttoncount == 1) {

			anim.SetTrigger (goHash);

			Shader.WarmupAllShaders ();

			timeleft = 0f;
			endtime = 9f;

			randomgenerator ();

			press.SetActive (false);

			buttonsound.SetActive (true);
		}



	}





	/// <summary>
	/// Each of the values 0 to 7 shows one prize; 5 shows bad and changes nothing in
	/// buttonsspecials.
	/// </summary>
	public void check()
	{
		
		anim.SetTrigger (idleHash);

		buttoncount = 0;

		GOLDBEHIND.SetActive (true);

		if (count == 0) {
			power.SetActive (true);
			bsp.powerinc2 ();
		}

		if (count == 1) {
			speed.SetActive (true);
			bsp.speedinc2 ();
		}

		if (count == 2) {
			health.SetActive (true);
			bsp.healthinc2 ();
		}

		if (count == 3) {
			breakout.SetActive (true);
			bsp.breakinc2 ();
		}

		if (count == 4) {
			time.SetActive (true);
			bsp.timeinc ();
		}

		if (count == 5) {
			bad.SetActive (true);
		}

		if (count == 6) {
			ill.SetActive (true);
			bsp.injury ();
		}

		if (count == 7) {
			money.SetActive (true);
			bsp.moneyinc2 ();
		}

		Shader.WarmupAllShaders ();
	}

	public void alloff()
	{
		explo.SetActive (false);
		power.SetActive (false);
		speed.SetActive (false);
		health.SetActive (false);
		breakout.SetActive (false);
		time.SetActive (false);
		bad.SetActive (false);
		ill.SetActive (false);
		money.SetActive (false);
	}



	/// <summary>
	/// Random.Range with integers excludes the upper bound, so count is 0 to 7.
	/// </summary>
	public void randomgenerator()
	{
		count = Random.Range (0, 8);
	}
}
