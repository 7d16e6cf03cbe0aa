/*
 * Runs one timed fight round from a single countdown, timeleft, that starts at 7 and falls every
 * frame. Positive values drive the intro banner, the zombie waves and the wave timers. Set
 * negative values are steps for what comes after. deathcheck jumps the timer to -9 on a win, and
 * playerdead jumps it to -16 on a loss, so later Update bands run teardown (finished2) and reset
 * (restart2, restart) in a fixed order. count and countb carry the wave number and a once-per-band
 * latch between frames.
 */
using UnityEngine;
using TMPro;

public class levelnew2 : MonoBehaviour 
{
	/// <summary>
	/// Besides time left, negative values act as scheduled steps: around -13 to -15 after a win,
	/// and around -20 to -22 after a loss.
	/// </summary>
	public float timeleft;
	/// <summary>
	/// 1 shows timeleft rounded to whole seconds in time1Text; 0 clears the text and lets the FIGHT
	/// banner run.
	/// </summary>
	public int timeoncount;
	/// <summary>
	/// Counts spawn windows reached this round: 1 to 3 pick the zombie pair, and 4 means the third
	/// wave's timer ran out.
	/// </summary>
	public int count;
	/// <summary>
	/// Latch so a band's action runs only in its first frame; it is zeroed before the next band
	/// that uses it.
	/// </summary>
	public int countb;
	public int deathcount;


	public zombiepack zpk;
	public boxerleftright blr;
	public levelcheck lvc;


	public GameObject FIGHT;
	public GameObject missioncomp;
	public GameObject gameover;
	public GameObject restartbutton;
	public GameObject lpack;

	public TextMeshProUGUI time1Text;

	public GameObject bonus10;
	public GameObject bonus30;
	public GameObject bonus60;



	void Start () 
	{
		timeleft = 7;
	}
	

	void Update () 
	{

		// Looked up by tag each frame, so references follow respawned objects; if a tag is
		// missing, the previous reference stays.
		GameObject zpackObject = GameObject.FindWithTag ("zpack");
		if (zpackObject != null) 
		{
			zpk = zpackObject.GetComponent <zombiepack>();
		}
	
		GameObject boxerlrObject = GameObject.FindWithTag ("boxerlr");
		if (boxerlrObject != null) 
		{
			blr = boxerlrObject.GetComponent <boxerleftright>();
		}
		GameObject lcObject = GameObject.FindWithTag ("lc");
		if (lcObject != null) 
		{
			lvc = lcObject.GetComponent <levelcheck>();
		}


		timeleft -= Time.deltaTime;


		if (timeoncount == 0) {
			time1Text.text = string.Empty;
			if (timeleft < 4.5f && timeleft > 4f) {
				FIGHT.SetActive (true);}
			if (timeleft < 2f && timeleft > 1f) {
				FIGHT.SetActive (false);}
		}

		if (timeoncount == 1) {
			time1Text.text = string.Empty + timeleft.ToString ("f0");}





		// Spawn window: in the first round timeleft reaches 0.9 about 6.1 s after 7, count becomes
		// 1, and zombies 1 and 2 spawn.
		if (timeleft < 0.9f && timeleft > 0.6f) {
			countb++;
			if (countb == 1) {
				count++;
				if (count == 1) {
					zpk.zom1 ();
					zpk.zom2 ();
				}

				if (count == 2) {
					zpk.zom3 ();
					zpk.zom4 ();
				}

				if (count == 3) {
					zpk.zom5 ();
					zpk.zom6 ();
				}
			}
		}


		// Rounds 1 and 2 restart the timer at 12 s and round 3 at 20 s. Their spawn windows then
		// raise count, so count 4 here means the third wave timed out.
		if (timeleft < 0 && timeleft > -1) {
			if (count < 3) {
					timeleft = 12;
					countb = 0;
					timeoncount = 1;
			}
			if (count == 3) {
				timeleft = 20;
				countb = 0;
				timeoncount = 1;
			}

			if (count == 4) {
				playerdead ();
			}
		}






		// About 4 s after deathcheck sets -9; finished zeroed countb, so the teardown runs once.
		if (timeleft < -13f && timeleft > -14f) {
			countb++;
			if (countb == 1) {
				finished2 ();
			}
		}

		// count = 1 keeps the -20 and -21 loss bands from firing on this path.
		if (timeleft < -14f && timeleft > -15f) {
			restart2 ();
			restartbutton.SetActive (true);
			count = 1;
		}

		// Reached after playerdead sets -16; this teardown and the automatic restart below need
		// count to still be 0.
		if (timeleft < -20f && timeleft > -21f) {
			countb++;
			if (countb == 1 && count == 0) {
				finished2 ();
			}
		}

		if (timeleft < -21f && timeleft > -22f) {
			if (count == 0) {
				restart2 ();
				lvc.startperformance ();
				restart ();
			}
		}
			

	}





	/// <summary>
	/// Runs once per kill. The sixth kill picks a bonus from the time left (for example, 12 s gives
	/// bonus30 and bonus2), then sets -9 to start the win sequence.
	/// </summary>
	public void deathcheck()
	{
		deathcount++;
		lvc.killed ();
		if (deathcount == 6) {
			missioncomp.SetActive (true);
			if (timeleft > 15f) {
				bonus60.SetActive (true);
				lvc.bonus3 ();
			}
			if (timeleft > 10f && timeleft < 15f) {
				bonus30.SetActive (true);
				lvc.bonus2 ();
			}
			if (timeleft > 5f && timeleft < 10f) {
				bonus10.SetActive (true);
				lvc.bonus1 ();
			}
			lvc.finishbonus ();
			timeleft = -9;
			finished ();
		}
	}




	/// <summary>
	/// Jumping to -16 makes the -20 and -21 bands run teardown and the automatic restart about 4
	/// and 5 s later.
	/// </summary>
	public void playerdead()
	{
		gameover.SetActive (true);
		timeleft = -16;
		finished ();
	}



	/// <summary>
	/// Clears the countdown display, the wave count and the latch, so the later negative bands
	/// start from zero.
	/// </summary>
	public void finished()
	{
		deathcount = 4;
		timeoncount = 0;
		count = 0;
		countb = 0;
	}


	/// <summary>
	/// Ends the fight: turns the buttons off, destroys the zombie pack and the boxer, and hides
	/// every bonus banner.
	/// </summary>
	public void finished2()
	{
		
		lvc.buttonsoff ();
		zpk.selfdestruct ();
		blr.selfdestruct ();

		bonus60.SetActive (false);
		bonus30.SetActive (false);
		bonus10.SetActive (false);
	}


	/// <summary>
	/// Hides both end screens and zeroes the kill and wave counters before a new round.
	/// </summary>
	public void restart2()
	{
		missioncomp.SetActive (false);
		gameover.SetActive (false);
		deathcount = 0;
		count = 0;
		countb = 0;
	}



/// <summary>
/// timeoncount is already 0 from finished, so returning to 7 replays the FIGHT intro.
/// </summary>
public void restart()
{
	timeleft = 7;
	count = 0;

	lpack.SetActive (false);
}


}
