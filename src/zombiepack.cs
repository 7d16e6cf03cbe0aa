/*
 * Runs a countdown that, once it passes zero, reveals one of six coffin or beam objects chosen by
 * levelcount and hides the clock; coffinstop undoes this and restarts the count at ten seconds.
 * The zomN methods each activate one stored object, and weak, good and deathcounter switch which
 * of three feedback objects is shown, but only while allowcount is 0. dontallow sets it to 1, and
 * no method in this class sets it back.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class zombiepack : MonoBehaviour
{
public GameObject z1test;
public GameObject z1;
public GameObject z2;
public GameObject z3;
public GameObject z4;
public GameObject z5;
public GameObject z6;
public GameObject z7;
public GameObject z8;
public GameObject z9;
public GameObject z10;
public GameObject z11;
public GameObject z12;
public GameObject z13;
public GameObject z14;
public GameObject z15;
public GameObject z16;
public GameObject z17;
public GameObject z18;
public GameObject z19;
public GameObject z20;
public int allowcount;
public GameObject weakshot;
public GameObject niceshot;
public GameObject reapercounter;
public int slayedcount;
public float timeleft;

public GameObject coffin1;
public GameObject coffin2;
public GameObject coffin3;
public GameObject beam1;
public GameObject beam2;
public GameObject beam3;
public GameObject clock;
public int levelcount;









	// Use this for initialization
	void Start ()
	
    {
	
	}
	
	// Update is called once per frame
	void Update ()
	
    {
    timeleft -= Time.deltaTime;

    // The window is one second wide: with timeleft at 0.02 and a 0.05 frame it becomes -0.03 and
    // the object is shown, and the same activations repeat each frame until timeleft passes -1. A
    // frame longer than one second can jump the whole window, and a levelcount outside 1 to 6 only
    // hides the clock.
    if (timeleft < 0 && timeleft > -1)
        {
        if(levelcount == 1) {coffin1.SetActive (true);}
        if(levelcount == 2) {coffin2.SetActive (true);}
        if(levelcount == 3) {coffin3.SetActive (true);}
        
        if(levelcount == 4) {beam1.SetActive (true);}
        if(levelcount == 5) {beam2.SetActive (true);}
        if(levelcount == 6) {beam3.SetActive (true);}
        clock.SetActive (false);
        }














	
	}



public void selfdestruct () {
Destroy(this.gameObject);
}

public void zomtest1 () {
z1test.SetActive (true);
}

public void zom1 () {
z1.SetActive (true);
}

public void zom2 () {
z2.SetActive (true);
}

public void zom3 () {
z3.SetActive (true);
}

public void zom4 () {
z4.SetActive (true);
}

public void zom5 () {
z5.SetActive (true);
}

public void zom6 () {
z6.SetActive (true);
}

public void zom7 () {
z7.SetActive (true);
}

public void zom8 () {
z8.SetActive (true);
}

public void zom9 () {
z9.SetActive (true);
}

public void zom10 () {
z10.SetActive (true);
}

public void zom11 () {
z11.SetActive (true);
}

public void zom12 () {
z12.SetActive (true);
}

public void zom13 () {
z13.SetActive (true);
}

public void zom14 () {
z14.SetActive (true);
}


public void zom15 () {
z15.SetActive (true);
}


public void zom16 () {
z16.SetActive (true);
}


public void zom17 () {
z17.SetActive (true);
}


public void zom18 () {
z18.SetActive (true);
}


public void zom19 () {
z19.SetActive (true);
}


public void zom20 () {
z20.SetActive (true);
}

public void weak()
{
    if (allowcount == 0)
        {
        weakshot.SetActive (true);
        }
        // The shader warm-up runs whether or not the display is allowed.
        Shader.WarmupAllShaders();
}

public void good()
{
// slayedcount rises on every call, even when allowcount blocks the display below.
slayedcount = slayedcount + 1;
if (allowcount == 0)
    {
    weakshot.SetActive(false);
    niceshot.SetActive(true);
    }
    Shader.WarmupAllShaders();
}

public void deathcounter()
{
if (allowcount == 0)
    {
    weakshot.SetActive (false);
    niceshot.SetActive (false);
    reapercounter.SetActive (true);
    }
}

public void dontallow()
{
allowcount = 1;
}

public void offs()
{
weakshot.SetActive (false);
niceshot.SetActive (false);
reapercounter.SetActive (false);
}

public void coffinstop()
{
// Resetting timeleft to 10 reopens the countdown, so the chosen coffin or beam appears again about
// ten seconds later unless this is called again first.
timeleft = 10;
coffin1.SetActive (false);
coffin2.SetActive (false);
coffin3.SetActive (false);

beam1.SetActive (false);
beam2.SetActive (false);
beam3.SetActive (false);
clock.SetActive (true);

}


}
