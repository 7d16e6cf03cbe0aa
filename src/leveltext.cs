/*
 * Shows "LEVEL n" in levText2 for a short time after one of the lev methods is called, then clears
 * it. Levels 1 and 2 stay up for 2 seconds and the rest for 0.1 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class leveltext : MonoBehaviour {


	public TextMeshProUGUI levText;
	public Text levText2;

	public int count;

	public float timeleft;

	void Start () {
		
		levText = GetComponent <TextMeshProUGUI> ();
	}

	/// <summary>
	/// The label stays up while timeleft is at least 0; once it goes negative the label is cleared
	/// each frame until a lev method resets it.
	/// </summary>
	void Update () {
		
		timeleft -= Time.deltaTime;

		if (timeleft >= 0) {
			levText2.text = "LEVEL " + count;
		}

		if (timeleft < 0) {
			levText2.text = string.Empty;
		}
	}




	public void lev1()
	{
		count = 1;
		timeleft = 2f;
	}

	public void lev2()
	{
		count = 2;
		timeleft = 2f;
	}

	public void lev3()
	{
		count = 3;
		timeleft = 0.1f;
	}

	public void lev4()
	{
		count = 4;
		timeleft = 0.1f;
	}

	public void lev5()
	{
		count = 5;
		timeleft = 0.1f;
	}

	public void lev6()
	{
		count = 6;
		timeleft = 0.1f;
	}

	public void lev7()
	{
		count = 7;
		timeleft = 0.1f;
	}

	public void lev8()
	{
		count = 8;
		timeleft = 0.1f;
	}

	public void lev9()
	{
		count = 9;
		timeleft = 0.1f;
	}

	public void lev10()
	{
		count = 10;
		timeleft = 0.1f;
	}

}
