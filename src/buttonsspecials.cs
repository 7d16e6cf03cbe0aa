/*
 * Manages the player's specials: buying them with money, cycling which one is selected, spending
 * them through calls on playerboxer, and drawing a 20-segment energy bar. Trigger tags drive the
 * flow: "pon" opens the selector, "poff" refreshes money from levelcheck and hides the selector
 * and bar, and "inj" applies a pending injury. Each kind has its own counter, while specialcount
 * holds the total across kinds. The buy, earn and spend methods for specials change both together,
 * and the selector relies on specialcount to decide whether to show anything. count picks the
 * selected kind, and count2 is the damage shown on the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonsspecials : MonoBehaviour
{
public GameObject levelvalues;
/// <summary>
/// Fetched again on every getmoney call.
/// </summary>
levelcheck lvc;

/// <summary>
/// Local spending money. getmoney overwrites it from levelcheck, replacing any purchase deductions
/// made since the last fetch.
/// </summary>
public int money;
public GameObject changer;

public GameObject health;
public GameObject speed;
public GameObject power;
public GameObject cyclone;
public GameObject breakplay;
public GameObject timebutton;

public int healthcount;
public int speedcount;
public int powercount;
public int cyclonecount;
public int breakplaycount;
public int timecount;

/// <summary>
/// Selector position: 1 health, 2 speed, 3 power, 4 cyclone, 5 break, 6 time.
/// </summary>
public int count;
public int specialcount;

public Text healthtext;
public Text speedtext;
public Text powertext;
public Text cyclonetext;
public Text breaktext;


public Text gamespecials;


public playerboxer pbr;

public int injurycount;

public GameObject timebox;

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

public GameObject ebar;

/// <summary>
/// Damage level for the energy bar. 0 shows e20, and each point moves the shown segment one step
/// down.
/// </summary>
public int count2;

public GameObject clicksound;
public GameObject changesound;
public GameObject selectedsound;

public GameObject hcostbox;
public GameObject scostbox;
public GameObject cycostbox;
public GameObject moneyincbox;


// Use this for initialization
void Start ()
{
}

// Update is called once per frame
void Update ()
{
// Re-fetched every frame, so pbr follows whichever object currently carries the "boxer" tag.
GameObject go = GameObject.FindWithTag ("boxer");
 if (go != null)
 {
pbr = go.GetComponent <playerboxer>();
   
 }




} 

void OnTriggerEnter(Collider other)
{
 if (other.tag == "pon")
{
startspecialcheck();
}

if (other.tag == "poff")
{
getmoney();
alloff();
restart();
baroff();
}


if (other.tag == "inj")
{
 injurycheck();  
}

if (other.tag == "moeychecker")
{
getmoney();
} 

}



public void getmoney()
{
 lvc = levelvalues.GetComponent<levelcheck>();
    money = lvc.money;     
}



/// <summary>
/// Like change, but it neither hides the previous item nor calls allpowersoff. After count 6, the
/// next call reaches 7, matches no case and only wraps count to 0, so a full cycle takes seven
/// calls.
/// </summary>
public void startchange()
{
count++;

changesound.SetActive(true);


if (count ==  1)
{
health.SetActive(true); 
gamespecials.text = string.Empty + healthcount;
}


if (count ==  2)
{
speed.SetActive(true); 
gamespecials.text = string.Empty + speedcount;
}



if (count ==  3)
{
power.SetActive(true); 
gamespecials.text = string.Empty + powercount;
}

if (count ==  4)
{
cyclone.SetActive(true); 
gamespecials.text = string.Empty + cyclonecount;
}

if (count ==  5)
{
breakplay.SetActive(true); 
gamespecials.text = string.Empty + breakplaycount;
}

if (count ==  6)
{
timebutton.SetActive(true); 
gamespecials.text = string.Empty + timecount;
}


if (count > 6)
{
 count = 0;
}

}


/// <summary>
/// Hides every item and switches off the boxer's powers before showing the new one. On the wrapping
/// seventh call nothing is hidden, so the time button stays visible.
/// </summary>
public void change()
{
count++;

changesound.SetActive(true);


if (count ==  1)
{
alloff2();
health.SetActive(true);
gamespecials.text = string.Empty + healthcount;   
}


if (count ==  2)
{
alloff2();
speed.SetActive(true); 
gamespecials.text = string.Empty + speedcount;
}



if (count ==  3)
{
alloff2();
power.SetActive(true); 
gamespecials.text = string.Empty + powercount;
}

if (count ==  4)
{
alloff2();
cyclone.SetActive(true); 
gamespecials.text = string.Empty + cyclonecount;
}

if (count ==  5)
{
alloff2();
breakplay.SetActive(true); 
gamespecials.text = string.Empty + breakplaycount;
}

if (count ==  6)
{
alloff2();
timebutton.SetActive(true); 
gamespecials.text = string.Empty + timecount;
}


if (count > 6)
{
 count = 0;
}

}

 
/// <summary>
/// Also hides the selector itself and clears the count text. Unlike alloff2, it leaves the boxer's
/// powers alone.
/// </summary>
public void alloff()
{
health.SetActive(false);
speed.SetActive(false);
power.SetActive(false);
cyclone.SetActive(false);
breakplay.SetActive(false);
changer.SetActive(false);
timebutton.SetActive(false);
gamespecials.text = string.Empty;

}
public void alloff2()
{
health.SetActive(false);
speed.SetActive(false);
power.SetActive(false);
cyclone.SetActive(false);
breakplay.SetActive(false);
timebutton.SetActive(false);

pbr.allpowersoff(); 


}


///health

public void healthinc()
{

// Health costs 80, speed, power and break 100 each, and cyclone 300. A purchase needs only enough
// money; there is no cap on how many are held.
if (money >= 80)
{
  money = money - 80;
  hcostbox.SetActive(true);
    healthcount++;
    specialcount++;
    
    healthtext.text =string.Empty + healthcount;
    clicksound.SetActive(true); 
}


}

/// <summary>
/// Spends one health special. Unlike the other spends, it plays no selected sound.
/// </summary>
public void healthdec()
{
    if (healthcount > 0)
    {
    healthcount--;
    specialcount--;
    pbr.healthboost();
gamespecials.text = string.Empty + healthcount;
}


}

///speed

public void speedinc()
{
 if (money >= 100)
{
  money = money - 100;
  scostbox.SetActive(true);
    speedcount++;
    specialcount++;
    speedtext.text =string.Empty + speedcount;
    clicksound.SetActive(true); 
} 

}

public void speeddec()
{
    if (speedcount > 0)
    {
    speedcount--;
    specialcount--;
pbr.lightningpunch();
selectedsound.SetActive(true); 
gamespecials.text = string.Empty + speedcount;
}   
}

///power

public void powerinc()
{
 if (money >= 100)
{
  money = money - 100;
  scostbox.SetActive(true);
    powercount++;
    specialcount++;
    powertext.text =string.Empty + powercount;
    clicksound.SetActive(true); 
}

}

/// <summary>
/// Fires a firepunch without using up a power special, as long as at least one is held.
/// </summary>
public void poweron()
{
if (powercount > 0)
  {
pbr.firepunch();
 selectedsound.SetActive(true); 
  }

}

public void powerdec()
{
    if (powercount > 0)
    {
   powercount--;
    specialcount--;
pbr.firepunch();
gamespecials.text = string.Empty + powercount;
}
}

////cyclone

public void cycloneinc()
{

if (money >= 300)
{
  money = money - 300;
  cycostbox.SetActive(true);
    cyclonecount++;
    specialcount++;
    cyclonetext.text =string.Empty + cyclonecount;
    clicksound.SetActive(true); 
  
} 
}

public void cyclonedec()
{
    if (cyclonecount > 0)
    {
    cyclonecount--;
    specialcount--;
pbr.mwave();
selectedsound.SetActive(true); 
gamespecials.text = string.Empty + cyclonecount;
}


}

////breaker

public void breakinc()
{
 if (money >= 100)
{
  money = money - 100;
  scostbox.SetActive(true);
    breakplaycount++;
    specialcount++;
    breaktext.text =string.Empty + breakplaycount;
    clicksound.SetActive(true); 
  
}
    
}

public void breakdec()
{
    if (breakplaycount > 0)
    {
    breakplaycount--; 
    specialcount--;
pbr.pwave();
 selectedsound.SetActive(true); 
gamespecials.text = string.Empty + breakplaycount; 
}
}
      

////////starter checker
public void startspecialcheck()
{
    // Opens the selector only when at least one special of any kind is held.
    if (specialcount > 0)
    {
    changer.SetActive(true);
 startchange();     
    }

}

/// <summary>
/// Advances the selection while any special remains; otherwise hides everything.
/// </summary>
public void specialscheck()
{
    if (specialcount > 0)
    {
    changer.SetActive(true);
 change();     
    }

    if (specialcount < 1)
    {
   alloff();
 
    }

}



/////specials earned

public void healthinc2()
{
    // Earned specials cost nothing and do not refresh the shop texts.
    healthcount++;
    specialcount++;
}


public void speedinc2()
{
    speedcount++;
    specialcount++;
}

public void powerinc2()
{
    powercount++;
    specialcount++;
}

public void breakinc2()
{
    breakplaycount++;
    specialcount++;
}

public void moneyinc2()
{
money = money + 120;
moneyincbox.SetActive(true);
}

public void injury()
{

// Arms a one-shot injury that injurycheck applies at the next "inj" trigger and then clears.
injurycount = 1;

}

public void injurycheck()
{
 if (injurycount == 1)
{
 pbr.injury();
injurycount = 0;   
}

}




public void timeinc()
{
  // At most one time special can be held.
  if (timecount < 1)
    {
    timecount++;
    specialcount++;
    }   
}


public void timedec()
{
  if (timecount > 0)
    {
    timecount--; 
    specialcount--;
    timebox.SetActive(true);
gamespecials.text = string.Empty + timecount; 
    }   
}



public void alloff3()
{
////health//energy
e20.SetActive(false);
e19.SetActive(false);
e18.SetActive(false);
e17.SetActive(false);
e16.SetActive(false);
e15.SetActive(false);
e14.SetActive(false);
e13.SetActive(false);
e12.SetActive(false);
e11.SetActive(false);
e10.SetActive(false);
e9.SetActive(false);
e8.SetActive(false);
e7.SetActive(false);
e6.SetActive(false);
e5.SetActive(false);
e4.SetActive(false);
e3.SetActive(false);
e2.SetActive(false);
e1.SetActive(false);

}

public void restart()
{

alloff3();
count2 = 0;
e20.SetActive(true); 

}


/// <summary>
/// Zeroes every counter but leaves texts, objects and the bar unchanged, so they keep their old
/// look until redrawn.
/// </summary>
public void resetall()
{
money = 0;

healthcount = 0;
powercount = 0;
speedcount = 0;
cyclonecount = 0;
breakplaycount = 0;
timecount = 0;

count = 0;
count2 = 0;
specialcount = 0;
injurycount = 0;
}


/// <summary>
/// Covers five kinds only; the time count has no text here.
/// </summary>
public void specialstexton()
{

healthtext.text = string.Empty + healthcount;
powertext.text = string.Empty + powercount;
speedtext.text = string.Empty + speedcount;
cyclonetext.text = string.Empty + cyclonecount;
breaktext.text = string.Empty + breakplaycount;
}

public void specialstextoff()
{

healthtext.text = string.Empty;
powertext.text = string.Empty;
speedtext.text = string.Empty;
cyclonetext.text = string.Empty;
breaktext.text = string.Empty;
}


public void baroff()
{

ebar.SetActive(false);

}

public void baron()
{

ebar.SetActive(true);

}


public void block()
{
count2++;
hit();
}

/// <summary>
/// Adds two damage points where block adds one.
/// </summary>
public void fullhit()
{
count2 = count2 + 2;
hit();
}

/// <summary>
/// Shows only the segment for the current count2: e20 at 0 down to e1 at 19, so count2 5 shows e15.
/// At 20 or above, no segment is left on.
/// </summary>
public void hit()
{

alloff3();

if (count2 == 0)
{
e20.SetActive(true); 
}
if (count2 == 1)
{
e19.SetActive(true); 
}
if (count2 == 2)
{
e18.SetActive(true); 
} 
if (count2 == 3)
{
e17.SetActive(true); 
}
if (count2 == 4)
{
e16.SetActive(true); 
}
if (count2 == 5)
{
e15.SetActive(true); 
}
if (count2 == 6)
{
e14.SetActive(true); 
}
if (count2 == 7)
{
e13.SetActive(true);  
}
if (count2 == 8)
{
e12.SetActive(true);  
}
if (count2 == 9)
{
e11.SetActive(true);  
}
if (count2 == 10)
{
e10.SetActive(true);   
}
if (count2 == 11)
{
e9.SetActive(true);  
    
}
if (count2 == 12)
{
e8.SetActive(true);
}
if (count2 == 13)
{
e7.SetActive(true);
}
if (count2 == 14)
{
e6.SetActive(true); 
}
if (count2 == 15)
{
e5.SetActive(true);
}
if (count2 == 16)
{
e4.SetActive(true); 
}
if (count2 == 17)
{
e3.SetActive(true); 
}
if (count2 == 18)
{
e2.SetActive(true);
}
if (count2 == 19)
{
e1.SetActive(true);
}
if (count2 == 20)
{
alloff3();
}


}


/// <summary>
/// Removes up to six damage points: count2 10 becomes 4 and shows e16, while anything below 7 drops
/// to 0. The second test sees the already-zeroed value, so it never runs after the first.
/// </summary>
public void healer()
{
if (count2 < 7)
{
count2 = 0;
}
if (count2 > 6)
{
count2 = count2 - 6;
}
hit();
}

public void injury2()
{
// Sets damage to 10 whatever its current value, which shows e10.
count2 = 10;
hit();
}


public void moneycheat()
{
}



}
