using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class zombiesgameselect : MonoBehaviour

{
public float timeleft;
public GameObject z1;
public GameObject z2;
public GameObject z3;
public GameObject z4;
public GameObject z5;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
	timeleft -= Time.deltaTime;
		// Each choice appears in its own half-second window, and the windows meet, so a long frame
		// of up to half a second skips none; starting at 0, z1 shows at 1 s and z5 at 3 s.
		if (timeleft < -1 && timeleft > -1.5f) {
			z1.SetActive (true);
		}
		if (timeleft < -1.5f && timeleft > -2) {
			z2.SetActive (true);
		}
		if (timeleft < -2 && timeleft > -2.5f) {
			z3.SetActive (true);
		}
		if (timeleft < -2.5f && timeleft > -3) {
			z4.SetActive (true);
		}
		if (timeleft < -3 && timeleft > -3.5f) {
			z5.SetActive (true);
		}
    }
}
