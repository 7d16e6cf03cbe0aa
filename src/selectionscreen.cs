/*
 * Plays select and deselect triggers on the selection screen's Animator. count1 and count2 count
 * the deselect2 and deselect3 calls.
 */
using UnityEngine;

public class selectionscreen : MonoBehaviour 
{
	private Animator anim;

	private int sel1Hash = Animator.StringToHash("sel1");
	private int sel2Hash = Animator.StringToHash("sel2");
	private int sel3Hash = Animator.StringToHash("sel3");
	private int desel1Hash = Animator.StringToHash("desel1");
	private int desel2Hash = Animator.StringToHash("desel2");
	private int desel3Hash = Animator.StringToHash("desel3");

	public int count1;
	public int count2;

	void Start () 
	{
		anim = GetComponent<Animator> ();
	}
	

	void Update () 
	{
		
	}

	public void select1()
	{
		anim.SetTrigger (sel1Hash);
	}
	/// <summary>
	/// count1 only ever increases here; it counts how many times this deselect has run.
	/// </summary>
	public void deselect2()
	{
		count1++;
		anim.SetTrigger (desel2Hash);
	}
	public void deselect3()
	{
		count2++;
		anim.SetTrigger (desel3Hash);
	}

}
