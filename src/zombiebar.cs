/*
 * Shows one of twenty GameObjects at a time and flashes a separate bang object for a set time.
 * Each hitN method first hides all twenty through alloff and then shows only eN, so the last call
 * decides which one stays visible; restart does the same as hit20. Update counts bangtime down
 * every frame and keeps bang active while it is zero or above.
 */
using UnityEngine;
using UnityEngine.UI;


public class zombiebar : MonoBehaviour {



public GameObject e20;
public GameObject e19;
public GameObject e18;
public GameObject e17;
public GameObject e16;
public GameObject e15;
public GameObject e14;
public GameObject e13;
public GameObject e12;
public GameObject e11;
public GameObject e10;
public GameObject e9;
public GameObject e8;
public GameObject e7;
public GameObject e6;
public GameObject e5;
public GameObject e4;
public GameObject e3;
public GameObject e2;
public GameObject e1;

public GameObject bang;
/// <summary>
/// Seconds left to show bang; setting it to 0.5 from outside keeps bang active for about half a
/// second of frames, after which it keeps falling below zero and bang stays hidden.
/// </summary>
public float bangtime;
public int count;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		bangtime -= Time.deltaTime;
		if (bangtime >= 0) {bang.SetActive (true);}
		if (bangtime < 0) {bang.SetActive (false);}
		

		}







/// <summary>
/// Every one of the twenty fields must be assigned, since an unassigned one throws here and leaves
/// the fields after it still shown.
/// </summary>
public void alloff () {

e20.SetActive (false);
e19.SetActive (false);
e18.SetActive (false);
e17.SetActive (false);
e16.SetActive (false);
e15.SetActive (false);
e14.SetActive (false);
e13.SetActive (false);
e12.SetActive (false);
e11.SetActive (false);
e10.SetActive (false);
e9.SetActive (false);
e8.SetActive (false);
e7.SetActive (false);
e6.SetActive (false);
e5.SetActive (false);
e4.SetActive (false);
e3.SetActive (false);
e2.SetActive (false);
e1.SetActive (false);

}

public void restart () {
alloff ();
e20.SetActive (true);

}








/// <summary>
/// The order matters: calling alloff after SetActive(true) would hide the object just shown.
/// </summary>
public void hit20 () {
alloff ();
e20.SetActive (true);
}

public void hit19 () {
alloff ();
e19.SetActive (true);
}

public void hit18 () {
alloff ();
e18.SetActive (true);
}

public void hit17 () {
alloff ();
e17.SetActive (true);
}

public void hit16 () {
alloff ();
e16.SetActive (true);
}

public void hit15 () {
alloff ();
e15.SetActive (true);
}

public void hit14 () {
alloff ();
e14.SetActive (true);
}

public void hit13 () {
alloff ();
e13.SetActive (true);
}

public void hit12 () {
alloff ();
e12.SetActive (true);
}

public void hit11 () {
alloff ();
e11.SetActive (true);
}

public void hit10 () {
alloff ();
e10.SetActive (true);
}

public void hit9 () {
alloff ();
e9.SetActive (true);
}

public void hit8 () {
alloff ();
e8.SetActive (true);
}

public void hit7 () {
alloff ();
e7.SetActive (true);
}

public void hit6 () {
alloff ();
e6.SetActive (true);
}

public void hit5 () {
alloff ();
e5.SetActive (true);
}

public void hit4 () {
alloff ();
e4.SetActive (true);
}

public void hit3 () {
alloff ();
e3.SetActive (true);
}

public void hit2 () {
alloff ();
e2.SetActive (true);
}

public void hit1 () {
alloff ();
e1.SetActive (true);
}

public void spark () {
}

}
