/*
 * Forwards button input to whichever boxer objects currently carry the "boxer" and "boxerlr" tags.
 * Punches go to playerboxer, and dodges and moves go to boxerleftright.
 */
using UnityEngine;

public class playercontroller : MonoBehaviour 
{

	public playerboxer pbr;
	public boxerleftright blr;

	public int testcount;


	void Start () 
	{
	
	}
	

	void Update () 
	{

		// Refreshed by tag each frame, so the input follows a newly spawned boxer; until one is
		// found, the calls below use whatever reference is set in the inspector.
		GameObject boxerObject = GameObject.FindWithTag ("boxer");
		if (boxerObject != null) 
		{
			pbr = boxerObject.GetComponent <playerboxer>();
		}
		GameObject boxerlrObject = GameObject.FindWithTag ("boxerlr");
		if (boxerlrObject != null) 
		{
			blr = boxerlrObject.GetComponent <boxerleftright>();
		}

	}


	public void lpunch()
	{
		pbr.lpunch ();
	}
		
	public void rpunch()
	{
		pbr.rpunch ();
	}

	public void dodge()
	{
		blr.dodge ();
	}


	public void lmove()
	{
		testcount = 9;
		blr.lmove ();
		testcount = 12;
	}

	public void rmove()
	{
		blr.rmove ();
	}
}
