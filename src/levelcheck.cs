/*
 * Holds the player's level, gold and kill tallies, and drives the level-select menu.
 * levelselected1 raises level and switches on the matching stage object and level pack. buttons
 * brings the menu camera back and shows either the play or the lock button. Gold is added by
 * bonuses, rewards and purchases, and spent by three upgrade costs. Many calls arrive through
 * trigger tags, and deathcheck and playerdead forward to the levelnew found by tag each frame.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class levelcheck : MonoBehaviour
{
    public int level;
    public levelnew ln;
    public GameObject levelbox1;
    public GameObject levelbox2;
    public GameObject levelbox3;
    public GameObject levelbox4;
    public GameObject levelbox5;
    public GameObject levelbox6;
    public GameObject levelpack1;
    public GameObject levelpack2;
    //buttons
    public GameObject level1button;
    public GameObject LOCKbutton;
    public GameObject playerbuttononbox;
    public GameObject playerbuttonoffbox;

    public GameObject moneybox;
    public GameObject MAINCAM;
    public int zombiekills;
    public int zombieslays;
    public int money;
    public TextMeshProUGUI moneyText;
    public GameObject performancescreen;
    public Text slaytext;
    public GameObject slaybox;
    /// <summary>
    /// Awake sets this to the current component, so the last levelcheck to wake is the one Instance
    /// returns.
    /// </summary>
    public static levelcheck Instance { get; set; }
    public int lockcount;
    public GameObject googlebox;
    public int reward;
    public int lchangecount;
    private void Awake()
    {
        Instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // A null lookup keeps the previous ln.
        GameObject obj = GameObject.FindWithTag("l1");
        if (obj != null)
        {
            ln = obj.GetComponent<levelnew>();
        }

    }
    public void deathcheck()
    {
        ln.deathcheck();
    }
    public void playerdead()
    {
        ln.playerdead();
    }
    /// <summary>
    /// Raises level until it reaches 5, then wraps it to 0 on the following call; lchangecount
    /// stops the wrap in the call that reaches 5. Example: 4 becomes 5, and the next call turns 5
    /// into 0.
    /// </summary>
    public void levelchangetest()
    {
        if (level < 5)
        {
            level++;
            lchangecount = 1;
        }
        if (level >= 5 && lchangecount == 0)
        {
            level = 0;
        }
        lchangecount = 0;

    }
    /// <summary>
    /// Level is raised before use, so a call made at level 2 opens stage 3 with levelpack1. Levels
    /// 4 and up use levelpack2, and only 1 to 6 enable a stage object.
    /// </summary>
    public void levelselected1()
    {
        level++;
        level1button.SetActive(false);
        LOCKbutton.SetActive(false);
        if (level < 4)
        {
            levelpack1.SetActive(true);
        }
        if (level > 3)
        {
            levelpack2.SetActive(true);
        }
        if (level == 1)
        {
            levelbox1.SetActive(true);
        }
        if (level == 2)
        {
            levelbox2.SetActive(true);
        }
        if (level == 3)
        {
            levelbox3.SetActive(true);
        }
        if (level == 4)
        {
            levelbox4.SetActive(true);
        }
        if (level == 5)
        {
            levelbox5.SetActive(true);
        }
        if (level == 6)
        {
            levelbox6.SetActive(true);
        }
        stuff();
        Shader.WarmupAllShaders();
    }
    public void UNLOCKING()
    {
        googlebox.SetActive(true);
        LOCKbutton.SetActive(false);
        level1button.SetActive(true);
        lockcount = 0;
    }
    /// <summary>
    /// Hides the menu buttons and main camera, shows the in-stage player buttons and blanks the
    /// gold label.
    /// </summary>
    public void stuff()
    {
        level1button.SetActive(false);
        LOCKbutton.SetActive(false);
        MAINCAM.SetActive(false);
        playerbuttononbox.SetActive(true);
        moneyText.text = string.Empty;
    }
    /// <summary>
    /// Returns to the menu with lockcount 1. Level 4 shows the play button, and levels 1 to 3, 5
    /// and 6 show the lock; any other level shows neither. ln.restart hides levelnew's level pack.
    /// </summary>
    public void buttons()
    {
        MAINCAM.SetActive(true);
        lockcount = 1;
        if (level == 1)
        {
            LOCKbutton.SetActive(true);
        }
        if (level == 2)
        {
            LOCKbutton.SetActive(true);
        }
        if (level == 3)
        {
            LOCKbutton.SetActive(true);
        }
        if (level == 4)
        {
            level1button.SetActive(true);
        }
        if (level == 5)
        {
            LOCKbutton.SetActive(true);
        }
        if (level == 6)
        {
            LOCKbutton.SetActive(true);
        }
        ln.restart();
        moneyText.text = "GOLD " + money;
    }
    /// <summary>
    /// Shows exactly one button by lockcount: 0, set by UNLOCKING, gives the play button, and 1,
    /// set by buttons, gives the lock. Other values leave both hidden.
    /// </summary>
    public void lockcheck()
    {
        LOCKbutton.SetActive(false);
        level1button.SetActive(false);
        if (lockcount == 0)
        {
            level1button.SetActive(true);
        }
        if (lockcount == 1)
        {
            LOCKbutton.SetActive(true);
        }

    }
    public void buttonsoff()
    {
        playerbuttonoffbox.SetActive(true);
    }
    /// <summary>
    /// bonus1 to bonus3 add 10, 30 and 60 gold without touching the label; moneycheck or buttons
    /// later rewrites it.
    /// </summary>
    public void bonus1()
    {
        money += 10;
    }
    public void bonus2()
    {
        money += 30;
    }
    public void bonus3()
    {
        money += 60;
    }
    /// <summary>
    /// Completion gold by level: 50, 60, 100, 120 and 140 for levels 1 to 5. Level 6 or any other
    /// value adds nothing.
    /// </summary>
    public void finishbonus()
    {
        if (level == 1)
        {
            money += 50;
        }
        if (level == 2)
        {
            money += 60;
        }
        if (level == 3)
        {
            money += 100;
        }
        if (level == 4)
        {
            money += 120;
        }
        if (level == 5)
        {
            money += 140;
        }
    }
    public void killed()
    {
        zombiekills++;
    }
    /// <summary>
    /// Reaper prompts fire at 3, 7, 12, 18, 25, 33, 42, 52 and 63 slays; the gap grows by one each
    /// time, from 4 up to 11.
    /// </summary>
    public void slayed()
    {
        zombieslays++;
        if (zombieslays == 3)
        {
            reaperbox();
        }
        if (zombieslays == 7)
        {
            reaperbox();
        }
        if (zombieslays == 12)
        {
            reaperbox();
        }
        if (zombieslays == 18)
        {
            reaperbox();
        }
        if (zombieslays == 25)
        {
            reaperbox();
        }
        if (zombieslays == 33)
        {
            reaperbox();
        }
        if (zombieslays == 42)
        {
            reaperbox();
        }
        if (zombieslays == 52)
        {
            reaperbox();
        }
        if (zombieslays == 63)
        {
            reaperbox();
        }
        Shader.WarmupAllShaders();
    }
    /// <summary>
    /// 3 and 7 are padded to 03 and 07, and counts of 10 or more are printed plain. The counts that
    /// reach here from slayed are all covered by these cases.
    /// </summary>
    public void reaperbox()
    {
        slaybox.SetActive(true);
        if (zombieslays == 3)
        {
            slaytext.text = "0" + zombieslays;
        }
        if (zombieslays == 7)
        {
            slaytext.text = "0" + zombieslays;
        }
        if (zombieslays > 9)
        {
            slaytext.text = string.Empty + zombieslays;
        }
    }
    /// <summary>
    /// Clears progress, and ln.lev1 puts levelcount back to 1 or 4 depending on spacecount.
    /// </summary>
    public void resetscores()
    {
        zombiekills = 0;
        zombieslays = 0;
        money = 0;
        level = 0;
        lockcount = 0;
        ln.lev1();
        LOCKbutton.SetActive(false);
        level1button.SetActive(false);
    }
    public void endgame()
    {
        resetscores();
    }
    public void endperformance()
    {
        performancescreen.SetActive(false);
    }
    public void startperformance()
    {
        MAINCAM.SetActive(true);
        performancescreen.SetActive(true);
    }
    public void warriorcheck()
    {

    }
    /// <summary>
    /// Upgrade costs are 80, 100 and 300 gold; each subtracts and rewrites the label at once.
    /// </summary>
    public void healthcost()
    {
        money -= 80;
        moneyText.text = "GOLD " + money;
    }
    public void speedcost()
    {
        money -= 100;
        moneyText.text = "GOLD " + money;
    }
    public void cyclonecost()
    {
        money -= 300;
        moneyText.text = "GOLD " + money;

    }
    /// <summary>
    /// Adds 120 gold without refreshing the label.
    /// </summary>
    public void moneyinc()
    {
        money += 120;
    }
   
    public void moneycheat()
    {
        money += 3000;
        moneyText.text = "GOLD " + money;
    }
    public void moneycheck()
    {
        moneyText.text = "GOLD " + money;
    }
    /// <summary>
    /// reward is 1 after rewardloaded and 0 after rewardplayed.
    /// </summary>
    public void rewardloaded()
    {
        reward = 1;
    }
    public void rewardplayed()
    {
        reward = 0;
    }
    public void reward100()
    {
        money += 100;
        moneyText.text = "GOLD " + money;
        moneybox.SetActive(true);
    }
    /// <summary>
    /// Purchases are handed to the iapmanager singleton; g500, g1000 and g3000 add their amounts
    /// and show moneybox.
    /// </summary>
    public void buy500()
    {
        iapmanager.Instance.Buy500gold();
    }
    public void buy1000()
    {
        iapmanager.Instance.Buy1000gold();
    }
    public void buy3000()
    {
        iapmanager.Instance.Buy3000gold();
    }
    public void g500()
    {
        money += 500;
        moneyText.text = "GOLD " + money;
        moneybox.SetActive(true);
    }
    public void g1000()
    {
        money += 1000;
        moneyText.text = "GOLD " + money;
        moneybox.SetActive(true);
    }
    public void g3000()
    {
        money += 3000;
        moneyText.text = "GOLD " + money;
        moneybox.SetActive(true);
    }

    public void moneytransfer()
    {
        moneybox.SetActive(true);
    }
    /// <summary>
    /// Each tag is tested on its own and maps to one method; a collider with none of these tags
    /// changes nothing.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "rewardbox")
        {
            reward100();
        }
        if (other.tag == "loadedbox")
        {
            rewardloaded();
        }
        if (other.tag == "hcost")
        {
            healthcost();
        }
        if (other.tag == "scost")
        {
            speedcost();
        }
        if (other.tag == "cycost")
        {
            cyclonecost();
        }
        if (other.tag == "moneyinc")
        {
            moneyinc();
        }

        
    }
    
}
