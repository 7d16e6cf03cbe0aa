/*
 * Tracks gold and five kinds of purchasable special moves, and drives their shop and in-fight
 * buttons. The buy methods (health, speed, power, cyclone, breakout) take gold, add a charge and
 * raise specialstotal. Each also starts a one-second timer that Update uses to light a green
 * (bought) or red (too little gold) marker. The use methods spend charges through playerboxer and
 * energybar components that Update finds by tag every frame. whichspecialson chooses which single
 * special button is shown while specialson is 1, and buttonchanger cycles that choice.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;



public class shop : MonoBehaviour
{
    public int oncount;
    public int money;
    public int healthcount;
    public int speedcount;
    public int powercount;
    public int cyclonecount;
    public int breakcount;
    public TextMeshProUGUI mText;
    public TextMeshProUGUI moneyText;
    public TextMeshProUGUI healthText;
    public TextMeshProUGUI speedText;
    public TextMeshProUGUI powerText;
    public TextMeshProUGUI cycloneText;
    public TextMeshProUGUI breakText;
    public TextMeshProUGUI levelbonusText;
    public GameObject redhealth;
    public GameObject redspeed;
    public GameObject redpower;
    public GameObject redcyclone;
    public GameObject redbreak;
    public GameObject greenhealth;
    public GameObject greenspeed;
    public GameObject greenpower;
    public GameObject greencyclone;
    public GameObject greenbreak;
    public float healthtime;
    public float speedtime;
    public float powertime;
    public float cyclonetime;
    public float breaktime;
    public int healthoncount;
    public int speedoncount;
    public int poweroncount;
    public int cycloneoncount;
    public int breakoncount;
    public GameObject healthbutton;
    public GameObject speedbutton;
    public GameObject powerbutton;
    public GameObject cyclonebutton;
    public GameObject breakbutton;
    public GameObject selectbutton;
    public int specialson;
    public int whichspecialson;
    public playerboxer pbr;
    public boxerleftright blr;
    public energybar enb;
    public int goldoncount;
    public int leveloncount;
    public int levelcount;
    public TextMeshProUGUI powerbuttonText;
    public int specialstotal;
    public GameObject powerring;
    public float ringtime;

    public GameObject shophealthbutton;
    public GameObject shopspeedbutton;
    public GameObject shoppowerbutton;
    public GameObject shopcyclonebutton;
    public GameObject shopbreakbutton;
    public GameObject shopbackbutton;


    // Start is called before the first frame update
    void Start()
    {
        // mText is read from this object's own TextMeshProUGUI; the counters and gold are written
        // to the separately assigned text fields.
        mText = GetComponent<TextMeshProUGUI>();
		// levelcount must be 1 for Update to show the level-bonus text.
		levelcount = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // The references are looked up again every frame, so they follow replaced player objects;
        // a missing tag keeps the previous reference.
        var playerbox = GameObject.FindWithTag("boxer");
        if(playerbox != null){
        pbr = playerbox.GetComponent<playerboxer>();
        }

        var playerboxlr = GameObject.FindWithTag("boxerlr");
        if(playerboxlr != null){
        blr = playerboxlr.GetComponent<boxerleftright>();
        }

        var playerhbar = GameObject.FindWithTag("healthbar");
        if(playerhbar != null){
        enb = playerhbar.GetComponent<energybar>();
        }

        // Every use method sets ringtime to 2, so the power ring stays visible for two seconds
        // after a special is spent.
        ringtime -= Time.deltaTime;
        if(ringtime >= 0){
            powerring.SetActive(true);
        }
        if(ringtime < 0){
            powerring.SetActive(false);
        }

        // whichspecialson values 1 to 5 map to health, speed, power, cyclone and break, and the
        // label shows that kind's remaining charges, for example "x3".
        if (specialson == 1){
        selectbutton.SetActive(true);
        if(whichspecialson == 1){

            healthbutton.SetActive(true);
            powerbuttonText.text = "x" + healthcount;
        }
        if(whichspecialson == 2){

            speedbutton.SetActive(true);
            powerbuttonText.text = "x" + speedcount;
        }
        if(whichspecialson == 3){

            powerbutton.SetActive(true);
            powerbuttonText.text = "x" + powercount;
        }
        if(whichspecialson == 4){

            cyclonebutton.SetActive(true);
            powerbuttonText.text = "x" + cyclonecount;
        }
        if(whichspecialson == 5){

            breakbutton.SetActive(true);
            powerbuttonText.text = "x" + breakcount;
        }
        }
if (specialson == 0){
        selectbutton.SetActive(false);
        healthbutton.SetActive(false);
        speedbutton.SetActive(false);
        powerbutton.SetActive(false);
        cyclonebutton.SetActive(false);
        breakbutton.SetActive(false);
        powerbuttonText.text = string.Empty;
        }

        // oncount is set by shopon and shopoff and decides whether the shop counters show numbers
        // or blanks.
        if (oncount == 1)
        {
            healthText.text = string.Empty + healthcount;
            speedText.text = string.Empty + speedcount;
            powerText.text = string.Empty + powercount;
            cycloneText.text = string.Empty + cyclonecount;
            breakText.text = string.Empty + breakcount;
        }
        if (oncount == 0)
        {
            healthText.text = string.Empty;
            speedText.text = string.Empty;
            powerText.text = string.Empty;
            cycloneText.text = string.Empty;
            breakText.text = string.Empty;
        }
        // The "200 GOLD!!" text needs both flags set, but it is cleared whenever leveloncount is
        // 0, whatever levelcount is.
        if (leveloncount == 1 && levelcount == 1)
        {
            levelbonusText.text = "200 GOLD!!";
        }
        if (leveloncount == 0)
        {
             levelbonusText.text = string.Empty;
        }
        
        if (goldoncount == 1)
        {
            moneyText.text = "GOLD " + money;
        }
        if (goldoncount == 0)
        {
                         moneyText.text = string.Empty;

        }
        // The five blocks below share one pattern: a buy sets the timer to 1, and while it stays
        // at or above 0 the green marker shows if the buy went through, otherwise the red one.
        // Once it drops below 0 both markers hide and the success flag resets.
        healthtime -= Time.deltaTime;
        if(healthtime >= 0f){
            if(healthoncount == 1){
                greenhealth.SetActive(true);
            }
            if(healthoncount == 0){
                redhealth.SetActive(true);
            }
        }
        if(healthtime < 0f){
                greenhealth.SetActive(false);
                redhealth.SetActive(false);
                healthoncount = 0;
        }

        speedtime -= Time.deltaTime;
         if(speedtime >= 0f){
            if(speedoncount == 1){
                greenspeed.SetActive(true);
            }
            if(speedoncount == 0){
                redspeed.SetActive(true);
            }
        }
        if(speedtime < 0f){
                greenspeed.SetActive(false);
                redspeed.SetActive(false);
                speedoncount = 0;
        }

        powertime -= Time.deltaTime;
         if(powertime >= 0f){
            if(poweroncount == 1){
                greenpower.SetActive(true);
            }
            if(poweroncount == 0){
                redpower.SetActive(true);
            }
        }
        if(powertime < 0f){
                greenpower.SetActive(false);
                redpower.SetActive(false);
                poweroncount = 0;
        }

        cyclonetime -= Time.deltaTime;
         if(cyclonetime >= 0f){
            if(cycloneoncount == 1){
                greencyclone.SetActive(true);
            }
            if(cycloneoncount == 0){
                redcyclone.SetActive(true);
            }
        }
        if(cyclonetime < 0f){
                greencyclone.SetActive(false);
                redcyclone.SetActive(false);
                cycloneoncount = 0;
        }

        breaktime -= Time.deltaTime;
         if(breaktime >= 0f){
            if(breakoncount == 1){
                greenbreak.SetActive(true);
            }
            if(breakoncount == 0){
                redbreak.SetActive(true);
            }
        }
        if(breaktime < 0f){
                greenbreak.SetActive(false);
                redbreak.SetActive(false);
                breakoncount = 0;
        }

    }

public void specialsoff(){
        healthbutton.SetActive(false);
        speedbutton.SetActive(false);
        powerbutton.SetActive(false);
        cyclonebutton.SetActive(false);
        breakbutton.SetActive(false);
    }

/// <summary>
/// The timer is set before the gold check, so a failed buy still lights a marker (red). With 90
/// gold, this buy leaves 10 gold, one health charge, and specialstotal one higher.
/// </summary>
public void health(){
    healthtime = 1f;
    if(money >= 80){
        money -= 80;
        healthcount += 1;
        specialsadd();
        healthoncount = 1;
    }
}
public void speed(){
    speedtime = 1f;
     if(money >= 100){
        money -= 100;
        speedcount += 1;
        specialsadd();
        speedoncount = 1;
    }
}
public void power(){
    powertime = 1f;
     if(money >= 100){
         money -= 100;
         powercount += 1;
        specialsadd();
        poweroncount = 1;
     }
}
public void cyclone(){
    cyclonetime = 1f;
     if(money >= 300){
         money -= 300;
         cyclonecount += 1;
        specialsadd();
        cycloneoncount = 1;
     }
}
public void breakout(){
    breaktime = 1f;
     if(money >= 100){
         money -= 100;
         breakcount += 1;
        specialsadd();
        breakoncount = 1;
     }
}

/// <summary>
/// This needs enb and pbr to have been found by Update; it heals through both components before
/// taking the charge.
/// </summary>
public void healthused(){
    if(healthcount > 0){
        enb.healer();
        pbr.healthboost();
        healthcount -= 1;
        specialsminus();
        ringtime = 2;
    }
}
public void speedused(){
    if(speedcount > 0){
        speedcount -= 1;
        specialsminus();
        pbr.lightningpunch();
        ringtime = 2;
    }
}
/// <summary>
/// Triggering and spending are split. powerchecked starts the fire punch only when a charge is
/// held, and powerused takes the charge and lowers specialstotal with no check of its own. The
/// cyclone and breakout pairs below work the same way.
/// </summary>
public void powerchecked(){
     if(powercount > 0){
        pbr.firepunch();
        ringtime = 2;
    }
}
public void powerused(){
        powercount -= 1;
        specialsminus();
}
public void cyclonechecked(){
     if(cyclonecount > 0){
        pbr.mwave();
        ringtime = 2;
    }
}
public void cycloneused(){
    cyclonecount -= 1;
    specialsminus();
}
public void breakoutchecked(){
     if(breakcount > 0){
        pbr.pwave();
        ringtime = 2;
    }
}
public void breakoutused(){
    breakcount -= 1;
    specialsminus();
} 
    
public void shopon(){

        oncount = 1;
}

public void shopoff(){

        oncount = 0;
}

public void goldon(){
             goldoncount = 1;
}
public void goldoff(){
             goldoncount = 0;
}
/// <summary>
/// The current button is hidden and powers are turned off before the index moves. The index then
/// steps 1→2→…→5, and 5 wraps to 0, which the second test immediately raises to 1. A starting value
/// of 0 also becomes 1.
/// </summary>
public void buttonchanger(){
    specialsoff();
    pbr.allpowersoff();
    if(whichspecialson == 5){
        whichspecialson = 0;
    }
    if(whichspecialson < 5){
        whichspecialson += 1;
    }
}

/// <summary>
/// specialstotal follows the sum of all charges, so switchonspecials only shows the special button
/// when at least one charge is held.
/// </summary>
public void specialsadd(){
    specialstotal += 1;
}
public void specialsminus(){
    specialstotal -= 1;
}

public void switchonspecials(){
    if(specialstotal > 0){
    specialson = 1;
    }
}
public void switchoffspecials(){
    specialson = 0;
}

 /// <summary>
 /// Gold rewards: 200 for a completed level, and 20, 50 or 100 for the three speed bonuses.
 /// </summary>
 public void levelcomp(){
     money  += 200;
 }

 public void speedbonus(){
     money += 20;
 }
  public void speeddoublebonus(){
     money += 50;
 }
  public void speedtriplebonus(){
     money += 100;
 }
 
 public void whatlevel(){
     levelcount = 1;
 }

 public void levelcomptext(){
 leveloncount = 1;
 }

 public void levelcompoff(){
 leveloncount = 0;
 }

public void shopbuttonson(){
    shophealthbutton.SetActive(true);
    shopspeedbutton.SetActive(true);
    shoppowerbutton.SetActive(true);
    shopcyclonebutton.SetActive(true);
    shopbreakbutton.SetActive(true);
    shopbackbutton.SetActive(true);
}
public void shopbuttonsoff(){
    shophealthbutton.SetActive(false);
    shopspeedbutton.SetActive(false);
    shoppowerbutton.SetActive(false);
    shopcyclonebutton.SetActive(false);
    shopbreakbutton.SetActive(false);
    shopbackbutton.SetActive(false);
}

/// <summary>
/// This clears gold, charges and levelcount but keeps specialstotal and specialson. resetweapons
/// keeps gold but clears the total and hides the specials.
/// </summary>
public void reset(){
money = 0;
healthcount = 0;
speedcount = 0;
powercount = 0;
cyclonecount = 0;
breakcount = 0;
levelcount = 1;
}
public void resetweapons(){
healthcount = 0;
speedcount = 0;
powercount = 0;
cyclonecount = 0;
breakcount = 0;
specialstotal = 0;
specialson = 0;
}
}
