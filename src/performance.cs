/*
 * Drives the results screen after a fight from a countdown that runs below zero. At set negative
 * times it shows the kill count read from levelvalues' levelcheck, the ad boxes, the warrior image
 * and then a rank image chosen by kill count. Last it shows the next button. next hides all of it,
 * resets the counters and returns to the cave screen through levelcheck.endperformance.
 */
using UnityEngine;
using TMPro;

public class performance : MonoBehaviour 
{
	public GameObject levelvalues;

	public int killed;
	public TextMeshProUGUI killsText;
	public GameObject killtextbox;


	public GameObject cat;
	public GameObject nervous;
	public GameObject space;
	public GameObject boar;
	public GameObject fox;
	public GameObject leopard;
	public GameObject demon;
	public GameObject king;
	public GameObject master;
	public GameObject warrior;
	public levelcheck lvc;

	public float timeleft;

	/// <summary>
	/// Latches warriorcheck to the first frame after -4; only next zeroes it.
	/// </summary>
	public int count;
	/// <summary>
	/// Latches the kill readout and ad boxes to the first frame of the -1 to -2 window.
	/// </summary>
	public int count2;

	public GameObject nextbutton;
	public GameObject cavescreen;

	public GameObject loadvidbox;
	public GameObject rewardloadbox;

	void Start () 
	{
	
	}
	

	void Update () 
	{
		// Refreshed by tag each frame; getnumber still reads kills from levelvalues rather than
		// from this reference.
		GameObject lcObject = GameObject.FindWithTag ("lc");
		if (lcObject != null) 
		{
			lvc = lcObject.GetComponent <levelcheck>();
		}

		timeleft -= Time.deltaTime;

		if (timeleft < -0.5f && timeleft > -1f) {
			killtextbox.SetActive (true);
		}

		if (timeleft < -1f && timeleft > -2f) {
			count2++;
			if (count2 == 1) {
				getnumber ();
				loadvidbox.SetActive (true);
				rewardloadbox.SetActive (true);
			}
		}

		if (timeleft < -2.5f && timeleft > -3f) {
			warrior.SetActive (true);
		}

		if (timeleft < -4f) {
			count++;

			if (count == 1) {

				warriorcheck ();

			}
		}


		if (timeleft < -7f) {
			nextbutton.SetActive (true);
		}
	}




	/// <summary>
	/// Must run before warriorcheck, which ranks by the killed value stored here.
	/// </summary>
	public void getnumber()
	{
		lvc = levelvalues.GetComponent <levelcheck>();
		killed = lvc.zombiekills;
		callkills ();
	}

	public void callkills()
	{
		killsText.text = "Zombie Kills "+killed;
	}
		
	public void check()
	{
		warriorcheck ();
	}

	public void cat1()
	{
		cat.SetActive (true);
	}

	public void nervous1()
	{
		nervous.SetActive (true);
	}

	public void space1()
	{
		space.SetActive (true);
	}

	public void boar1()
	{
		boar.SetActive (true);
	}

	public void fox1()
	{
		fox.SetActive (true);
	}

	public void leopard1()
	{
		leopard.SetActive (true);
	}

	public void demon1()
	{
		demon.SetActive (true);
	}

	public void king1()
	{
		king.SetActive (true);
	}

	public void master1()
	{
		master.SetActive (true);
	}

	/// <summary>
	/// Exactly one rank is shown for any kill count, for example 20 kills falls in 19 to 28 and
	/// shows fox; 0 to 3 gives cat and over 63 gives master.
	/// </summary>
	public void warriorcheck()
	{
		if (killed < 4) {
			cat1 ();		
		}

		if (killed > 3 && killed <= 6) {
			nervous1 ();		
		}

		if (killed > 6 && killed <= 10) {
			space1 ();		
		}

		if (killed > 10 && killed <= 18) {
			boar1 ();		
		}

		if (killed > 18 && killed <= 28) {
			fox1 ();		
		}

		if (killed > 28 && killed <= 41) {
			leopard1 ();		
		}

		if (killed > 41 && killed <= 56) {
			demon1 ();		
		}

		if (killed > 56 && killed <= 63) {
			king1 ();		
		}

		if (killed > 63) {
			master1 ();		
		}
	}

	public void alloff()
	{
		cat.SetActive (false);
		nervous.SetActive (false);
		space.SetActive (false);
		boar.SetActive (false);
		fox.SetActive (false);
		leopard.SetActive (false);
		demon.SetActive (false);
		king.SetActive (false);
		master.SetActive (false);
		warrior.SetActive (false);
	}




	/// <summary>
	/// Resets timeleft and the latches, so the whole reveal sequence replays on the next results
	/// screen.
	/// </summary>
	public void next()
	{
		alloff ();

		timeleft = 0f;

		count = 0;
		count2 = 0;
		killed = 0;

		killsText.text = string.Empty;

		killtextbox.SetActive (false);
		nextbutton.SetActive (false);

		cavescreen.SetActive (true);

		lvc.endperformance ();
	}

}
