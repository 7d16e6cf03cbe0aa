/*
 * Plays a timed results sequence: timeleft counts down from 0, and each step fires while timeleft
 * sits inside a window below zero. It reads the slay count from levelcheck and hands it to one of
 * four hell objects by tier. It then reveals the number, a comment bubble and the restart button
 * at times that depend on that tier. finish clears everything, rewinds timeleft and count, and
 * switches to the credit screen.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cavenew : MonoBehaviour
{
public GameObject levelvalues;
levelcheck lvc;

public int slayed;

public GameObject bigbubble;
public GameObject smallbubble;
public GameObject hellexplo;
 
public float timeleft;
public GameObject restartbutton;

public GameObject cavescreen;
public GameObject creditscreen;

public hell1 h1;
public hell2 h2;
public hell3 h3;
public hell4 h4;

/// <summary>
/// Counts frames spent in the -2 to -2.5 window. Only the first frame, count 1, calls hellz, so the
/// tier object is told once per run.
/// </summary>
public int count;

public GameObject slaytextbox;
public GameObject helltextbox;

public TextMeshProUGUI slayText;
public Text hellbadText;


public GameObject showvidbox;
public GameObject bannerbox;
public GameObject bannerkillbox;


// Use this for initialization
void Start ()
{
}

// Update is called once per frame
void Update ()
{

GameObject go = GameObject.FindWithTag ("he1");
 if (go != null)
 {
h1 = go.GetComponent <hell1>(); 
 }



GameObject go2 = GameObject.FindWithTag ("he2");
 if (go2 != null)
 {
h2 = go2.GetComponent <hell2>(); 
 }


GameObject go3 = GameObject.FindWithTag ("he3");
 if (go3 != null)
 {
h3 = go3.GetComponent <hell3>(); 
 }


GameObject go4 = GameObject.FindWithTag ("he4");
 if (go4 != null)
 {
h4 = go4.GetComponent <hell4>(); 
 }


timeleft -= Time.deltaTime;



// Each step runs on every frame inside its window and so repeats. Setting texts and activating
// objects again leaves the same result.
if (timeleft < -1 && timeleft > -1.5f)
{
getnumber();

bannerbox.SetActive(true);

slaytextbox.SetActive(true);
helltextbox.SetActive(true);


}



if (timeleft < -2 && timeleft > -2.5f)
{
count++;

if (count == 1)
{
// Tiers are 0, 1 to 4, 5 to 14, 15 to 29, and 30 or more; for example, 12 slays calls h2.hellz. A
// score of 0 is shown at once here, while later scores wait.
if (slayed == 0)
{
slayText.text = string.Empty + slayed;
hellexplo.SetActive(true); 
}
if (slayed > 0 && slayed < 5)
{
h1.hellz(); 
}

if (slayed >= 5 && slayed < 15)
{
h2.hellz(); 
}

if (slayed >= 15 && slayed < 30)
{
h3.hellz(); 
}

if (slayed >= 30)
{
h4.hellz(); 
}

}


}


if (timeleft < -4 && timeleft > -5f)
{
if (slayed == 0)
{
hellbadText.text = "Girly......";
smallbubble.SetActive(true);    
}

}

if (timeleft < -7 && timeleft > -8f)
{
if (slayed == 0)
{
restartbutton.SetActive(true);    
}
}

// Nonzero scores are revealed later than 0: below 15 at -11 and 15 or more at -16. Each reveal is
// followed by its own comment and restart button.
if (timeleft < -11 && timeleft > -11.5f)
{
if ( slayed > 0 && slayed < 15)
{
slayText.text = string.Empty + slayed;
hellexplo.SetActive(true);    
}

} 

if (timeleft < -13 && timeleft > -13.5f)
{
if ( slayed > 0 && slayed < 5)
{
hellbadText.text = "Lame...";
smallbubble.SetActive(true);    
}

if ( slayed > 4 && slayed < 10)
{
hellbadText.text = "Need More!!";
bigbubble.SetActive(true);    
}

if ( slayed > 9 && slayed < 15)
{
hellbadText.text = "Yummy!!";
smallbubble.SetActive(true);    
}

}

if (timeleft < -15 && timeleft > -15.5f)
{
if ( slayed > 0 && slayed < 15)
{
restartbutton.SetActive(true);    
}

}

 
if (timeleft < -16 && timeleft > -16.5f)
{
if ( slayed > 14)
{
slayText.text = string.Empty + slayed;
hellexplo.SetActive(true);    
}

}

if (timeleft < -18 && timeleft > -18.5f)
{
if ( slayed >= 15 && slayed < 25)
{
hellbadText.text = "Excellent!!";
bigbubble.SetActive(true);    
}

if ( slayed >= 25 && slayed < 35)
{
hellbadText.text = "Almost Full!!";
bigbubble.SetActive(true);    
}

if ( slayed >= 35 && slayed < 50)
{
hellbadText.text = "Zombielicious!!";
bigbubble.SetActive(true);    
}

if ( slayed >= 50)
{
hellbadText.text = "The Best";
bigbubble.SetActive(true);    
}

}

if (timeleft < -20 && timeleft > -20.5f)
{
if ( slayed > 14)
{
restartbutton.SetActive(true);    
}

}












} 








/// <summary>
/// Called on each frame of the -1 to -1.5 window, so the count is read again on every one of those
/// frames.
/// </summary>
public void getnumber()
{
 lvc = levelvalues.GetComponent<levelcheck>();
    slayed = lvc.zombieslays;     
}



public void finish()
{
restartbutton.SetActive(false);
timeleft = 0;
slayText.text = string.Empty;
hellbadText.text = string.Empty;

slaytextbox.SetActive(false);
helltextbox.SetActive(false);
smallbubble.SetActive(false);
bigbubble.SetActive(false);
hellexplo.SetActive(false);

// Setting count back to 0 lets the next run call hellz again.
slayed = 0;
count = 0;
bannerkillbox.SetActive(true);
showvidbox.SetActive(true);

creditscreen.SetActive(true); 
cavescreen.SetActive(false); 
}


}
