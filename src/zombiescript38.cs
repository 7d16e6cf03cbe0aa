/*
 * Handles one zombie's reactions to triggers: fist and push tags count hits through deathcheck,
 * while other tags attack or kill outright, playing Animator triggers and calling the zbox18 on
 * the object tagged zombox18. Update ticks two timers. jumptimeleft is a one-second hit cooldown,
 * and timeleft runs start2 at most once and later hides the zombie. Every kill path raises
 * DEATHcount and acts only when it reaches 1, so only the first kill plays.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class zombiescript38 : MonoBehaviour

{
public zbox18 zbx;
public levelcheck ln;
public int count;
public int DEATHcount;
public float timeleft;
public GameObject zombie;
public int jumpcount;
public float jumptimeleft;
public int introcount;
public GameObject weak;
public GameObject good;
Animator anim;
    int attackHash = Animator.StringToHash("attack");
	int hitHash = Animator.StringToHash("hit");
	int deadHash = Animator.StringToHash("dead");
	int knockoutHash = Animator.StringToHash("knockout");

	int waveattackHash = Animator.StringToHash("waveattack");
	int wavehitHash = Animator.StringToHash("wavehit");
	int wavedeadHash = Animator.StringToHash("wavedead");



	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // The lookup runs every frame; when no object has the tag, the previous reference is kept.
        GameObject found = GameObject.FindWithTag("zombox18");
        if (found != null)
        {
            zbx = found.GetComponent<zbox18>();
        }
        GameObject lcObject = GameObject.FindWithTag("lc");
        if (lcObject != null)
        {
            ln = lcObject.GetComponent<levelcheck>();
        }

        timeleft -= Time.deltaTime;
		jumptimeleft -= Time.deltaTime;
		// start2 fires in the first frame that timeleft falls into (-1, 0). introcount equals 1
		// only once, so later passes through this window do nothing.
		if (timeleft < 0 && timeleft > -1) {
		introcount++;
			if (introcount == 1) {
				zbx.start2 ();
			}
		}
		// After a kill sets timeleft to 5 or 8, this window hides the zombie about 3 or 6 seconds
		// later.
		if (timeleft < 2 && timeleft > 1) {
		zombie.SetActive (false);
		}


    }

    void OnTriggerEnter(Collider other)
    {
	// Only the first 2ndwave entry attacks; jumpbox below attacks on every entry.
	if (other.tag == "2ndwave") {
			jumpcount++;
				if (jumpcount == 1) {
				anim.SetTrigger(waveattackHash);
					zbx.wave2attack ();
				}
		}
	if (other.tag == "jumpbox") {
			anim.SetTrigger(waveattackHash);
					zbx.wave2attack ();

			}

        if (other.tag == "leftfist")
        {
		deathcheck ();

		}
	if (other.tag == "lfastfist") {
			deathcheck ();

		}
	if (other.tag == "rightfist") {
			deathcheck ();

		}
	if (other.tag == "rfastfist") {
			deathcheck ();

		}
	if (other.tag == "pushwave") {
			deathcheck ();

		}

	if (other.tag == "maxfist") {
		// Only the +2 is not gated by the cooldown: from 0, +2 plus deathcheck's +1 gives 3 and
		// kills, and only an accepted hit that is the first kill (DEATHcount 1) slays.
		count += 2;
		if (jumptimeleft < 0) {
			deathcheck ();
			if (DEATHcount == 1) {
				good.SetActive (true);
				weak.SetActive (false);
				ln.slayed ();
			}
		}
		}

			if (other.tag == "mightywave") {
					DEATHcount++;
				if (DEATHcount == 1) {
					anim.SetTrigger(wavedeadHash);
					zbx.wave2flop ();
					timeleft = 5;
					ln.deathcheck ();
					ln.slayed ();
				}
			}
		// Uppercuts kill at once with a knockout and an 8-second timeleft, and unlike mightywave
		// they make no slayed call.
		if (other.tag == "uppercut") {
					DEATHcount++;
				if (DEATHcount == 1) {
				anim.SetTrigger(knockoutHash);
					zbx.smash ();
					timeleft = 8;
					ln.deathcheck ();
				}
			}
		if (other.tag == "uppercutleft") {
					DEATHcount++;
				if (DEATHcount == 1) {
				anim.SetTrigger(knockoutHash);
					zbx.smash ();
					timeleft = 8;
					ln.deathcheck ();
				}
			}
    }
	/// <summary>
	/// Accepted hits, at most one per second, raise count. Hits 1 and 2 play wavehit and show weak,
	/// and hit 3 kills.
	/// </summary>
	public void deathcheck()
	{
			if (jumptimeleft < 0) {
		count++;
			jumptimeleft = 1;
			if (count < 3) {
			anim.SetTrigger(wavehitHash);
			zbx.wave2flop ();
				weak.SetActive (true);
			}
			if (count > 2) {
					DEATHcount++;
				if (DEATHcount == 1) {
				anim.SetTrigger(wavedeadHash);
					zbx.wave2flop ();
					timeleft = 5;
					ln.deathcheck ();
				}
			}
		}
	}
}
