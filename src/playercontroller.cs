using UnityEngine;

/// <summary>
/// Routes UI buttons to the current boxer objects, re-found by tag each frame as they get replaced.
/// </summary>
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

		GameObject sprouter = GameObject.FindWithTag ("boxer");
		if (sprouter != null) 
		{
			pbr = sprouter.GetComponent <playerboxer>();
		}
		GameObject controller = GameObject.FindWithTag ("boxerlr");
		if (controller != null) 
		{
			blr = controller.GetComponent <boxerleftright>();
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


	/// <summary>
	/// testcount is only written here and has no effect on the move.
	/// </summary>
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
