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
		// Each choice appears only if a frame lands in its 0.1 s window; starting at 0, z1 shows
		// near 1 s and z5 near 3 s.
		if (timeleft < -1 && timeleft > -1.1f) {
			z1.SetActive (true);
		}
		if (timeleft < -1.5f && timeleft > -1.6f) {
			z2.SetActive (true);
		}
		if (timeleft < -2 && timeleft > -2.1f) {
			z3.SetActive (true);
		}
		if (timeleft < -2.5f && timeleft > -2.6f) {
			z4.SetActive (true);
		}
		if (timeleft < -3 && timeleft > -3.1f) {
			z5.SetActive (true);
		}
    }
}
