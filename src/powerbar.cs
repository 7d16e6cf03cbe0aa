/*
 * Runs a 10-second recharge for the power button. rest restarts it, and when it runs out powerbox
 * and boombox are shown.
 */
using UnityEngine;

public class powerbar : MonoBehaviour 
{
	private Animator anim;


	private int idleHash = Animator.StringToHash("idle");
	private int powerHash = Animator.StringToHash("power");



	public int count;
	public float timeleft;

	public GameObject powerbox;
	public GameObject boombox;

	void Start () 
	{
		anim = GetComponent<Animator> ();


		timeleft = 10f;


	}


	void Update () 
	{

		timeleft -= Time.deltaTime;
		// Between 10 and 8.5 neither branch runs, so after rest the boxes keep their state for
		// about 1.5 s before they are hidden.
		if (timeleft <= 8.5f && timeleft > 0f) {

			powerbox.SetActive (false);
			boombox.SetActive (false);
		}
		if (timeleft < 0f) {
		
			powerbox.SetActive (true);
			boombox.SetActive (true);
		}

	}


	public void charging()
	{
		anim.SetTrigger (powerHash);
	}

	/// <summary>
	/// Reshows the boxes 10 s after this call.
	/// </summary>
	public void rest()
	{
		anim.SetTrigger (idleHash);

		timeleft = 10f;
	}





}
