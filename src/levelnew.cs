/*
 * Tracks the current stage's kill quota and runs the sequence after a stage ends. deathcheck
 * counts kills, updates the zombies-left text, and on reaching the quota for levelcount calls
 * zombiebonus. zombiebonus awards time bonuses, advances levelcount and starts the win sequence,
 * while playerdead starts the loss sequence. Update walks either sequence by timeleft until
 * restart2 clears endcount. The levelbox stages call zombieleftstart, lastzombie and addtime.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class levelnew : MonoBehaviour
{
    public float timeleft;
    /// <summary>
    /// The Update bands act only while this is 1; restart2 sets it back to 0.
    /// </summary>
    public int endcount;
    public int count;
    /// <summary>
    /// Lets finished2 run once in each one-second band; finished and restart2 reset it.
    /// </summary>
    public int countb;
    public int deathcount;
    public boxerleftright blr;
    public levelcheck lvc;
    public GameObject missioncomp;
    public GameObject gameover;
    public GameObject lpack;
    public GameObject bonus10;
    public GameObject bonus30;
    public GameObject bonus60;
    public GameObject selectscreen;
    public GameObject switchoffbox;
    public GameObject justwonbox;
    /// <summary>
    /// Stage index for quotas, bonus timing and the last-zombie clock; 7 has no quota.
    /// </summary>
    public int levelcount;
    /// <summary>
    /// Lets zombiebonus change levelcount once per call; it is cleared again before that call
    /// returns.
    /// </summary>
    public int levelcheckcount;
    /// <summary>
    /// 0 cycles levelcount through 1 to 3; 1 raises it toward 7.
    /// </summary>
    public int spacecount;
    public GameObject prizebox;
    public GameObject winbox;
    public int zleftcount;
    public TextMeshProUGUI zombText;
    // Start is called before the first frame update
    void Start()
    {
        timeleft = 7.0f;
    }

    // Update is called once per frame
    void Update()
    {
        GameObject obj = GameObject.FindWithTag("boxerlr");
        if (obj != null)
        {
            blr = obj.GetComponent<boxerleftright>();
        }
        GameObject obj2 = GameObject.FindWithTag("lc");
        if (obj2 != null)
        {
            lvc = obj2.GetComponent<levelcheck>();
        }

        timeleft -= Time.deltaTime;
        // After a stage ends, timeleft serves as a script clock: a win sets it to -9, a loss to
        // -14, wintime to -27; each one second band fires one step.
        if (endcount == 1)
        {
            if (timeleft < -12.0f && timeleft > -13.0f)
            {
                countb++;
                if (countb == 1)
                {
                    finished2();
                    switchoffbox.SetActive(true);
                }
            }
            // restart2 clears endcount here, so this step runs once and the win path never reaches
            // the loss band. Timeleft 50 starts a fresh count.
            if (timeleft < -13.0f && timeleft > -14.0f)
            {
                restart2();
                timeleft = 50f;
                missioncomp.SetActive(false);
                if (levelcount < 7)
                {
                    prizebox.SetActive(true);
                    Shader.WarmupAllShaders();
                }
                // At the last stage, levelcount returns to 4 and winbox shows in place of the
                // prize box.
                if (levelcount == 7)
                {
                    levelcount = 4;
                    winbox.SetActive(true);
                }


            }
            // Loss path: the menu returns one second after the -14 start.
            if (timeleft < -15.0f && timeleft > -16.0f)
            {
                restart2();
                lvc.buttons();
                selectscreen.SetActive(true);
                Shader.WarmupAllShaders();
            }
            // These two bands repeat the win steps, but end with the performance screen and with
            // lpack hidden.
            if (timeleft < -20.0f && timeleft > -21.0f)
            {
                countb++;
                if (countb == 1)
                {
                    finished2();
                    switchoffbox.SetActive(true);
                }
            }
            if (timeleft < -21.0f && timeleft > -22.0f)
            {
                restart2();
                lvc.startperformance();
                restart();

            }
            // wintime starts at -27, so this band comes four seconds later.
            if (timeleft < -31.0f && timeleft > -32.0f)
            {
                nextend();
            }
            
        }
    }
    /// <summary>
    /// Quotas per levelcount are 5, 6, 10, 12, 14 and 17; the equality test fires once as
    /// deathcount reaches the quota.
    /// </summary>
    public void deathcheck()
    {
        deathcount++;
        zombieleft();
        lvc.killed(); 
        if (levelcount == 1 && deathcount == 5)
        {
            zombiebonus();
        }
        if (levelcount == 2 && deathcount == 6)
        {
            zombiebonus();
        }
        if (levelcount == 3 && deathcount == 10)
        {
            zombiebonus();
        }
        if (levelcount == 4 && deathcount == 12)
        {
            zombiebonus();
        }
        if (levelcount == 5 && deathcount == 14)
        {
            zombiebonus();
        }
        if (levelcount == 6 && deathcount == 17)
        {
            zombiebonus();
        }
        
    }
    /// <summary>
    /// Example: with spacecount 0, levelcount 3 becomes 1, and levelcheckcount keeps the next test
    /// from raising it to 2.
    /// </summary>
    public void zombiebonus()
    {
        justwonbox.SetActive(true);
        if (spacecount == 0)
        {
            if (levelcount == 3 && levelcheckcount == 0)
            {

                levelcount = 1;
                levelcheckcount = 1;
            }
            if (levelcount < 3 && levelcheckcount == 0)
            {

                levelcount++;
                levelcheckcount = 1;

            }
        }
        if (spacecount == 1)
        {
            if (levelcount < 7 && levelcheckcount == 0)
            {

                levelcount++;
                levelcheckcount = 1;

            }
            if (levelcount == 7 && levelcheckcount == 0)
            {

                levelcheckcount = 1;

            }
        }
        missioncomp.SetActive(true);
        // This reads the last-zombie clock before it is overwritten with -9. Above 15 earns 60
        // gold, between 10 and 15 earns 30, and between 5 and 10 earns 10. Exactly 15 or 10, or 5
        // and below, earn nothing.
        if(timeleft > 15)
        {
            bonus60.SetActive(true);
            lvc.bonus3();
        }
        if(timeleft > 10 && timeleft < 15)
        {
            bonus30.SetActive(true);
            lvc.bonus2();
        }
        if (timeleft > 5 && timeleft < 10)
        {
            bonus10.SetActive(true);
            lvc.bonus1();
        }
        lvc.finishbonus();
        Shader.WarmupAllShaders();
        endcount = 1;
        // -9 sits three seconds above the -12 band, where the win steps begin.
        timeleft = -9f;
        levelcheckcount = 0;
        finished();
    }
    public void playerdead()
    {
        gameover.SetActive(true);
        endcount = 1;
        // -14 lies below the win bands, so only the -15 band follows.
        timeleft = -14f;
        switchoffbox.SetActive(true);
        finished();
    }
    public void finished()
    {
        // Setting deathcount one past the last quota (17) keeps later kills from hitting a quota
        // again until restart2 sets it to 0.
        deathcount = 18;
        zombText.text = string.Empty;
        countb = 0;
        lvc.buttonsoff();
    }
    public void finished2()
    {
        lvc.buttonsoff();
        bonus60.SetActive(false);
        bonus30.SetActive(false);
        bonus10.SetActive(false);
    }
    public void restart2()
    {
        missioncomp.SetActive(false);
        gameover.SetActive(false);
        deathcount = 0;
        countb = 0;
        endcount = 0;
    }
    public void restart()
    {
        lpack.SetActive(false);
    }
    /// <summary>
    /// Sets this clock to 20 seconds for levelcount below 3, 40 for 3 and 4, and 60 for 5 and up,
    /// and arms the Update bands.
    /// </summary>
    public void lastzombie()
    {
        if (levelcount < 3)
        {
            timeleft = 20f;
        }
        if (levelcount > 2 && levelcount < 5)
        {
            timeleft = 40f;
        }
        if(levelcount > 4)
        {
            timeleft = 60f;
        }
        endcount = 1;
    }
    /// <summary>
    /// Any other spacecount leaves levelcount unchanged.
    /// </summary>
    public void lev1()
    {
        if (spacecount == 0)
        {
            levelcount = 1;
        }
        if(spacecount == 1)
        {
            levelcount = 4;
        }
    }
    /// <summary>
    /// restart2 clears endcount, so the -30 value fires no band.
    /// </summary>
    public void endpack()
    {
        timeleft = -30f;
        restart2();
        lvc.buttons();
        selectscreen.SetActive(true);
    }
    public void addtime()
    {
        timeleft += 10f;
    }
    public void wintime()
    {
        timeleft = -27f;
        endcount = 1;
    }
    public void nextend()
    {
        restart2();
        lvc.startperformance();
        restart();
    }
    /// <summary>
    /// Example: levelcount 3 with deathcount 4 shows 6. A levelcount outside 1 to 6 leaves
    /// zleftcount as it was and prints it again.
    /// </summary>
    public void zombieleft()
    {
        if (levelcount == 1)
        {
            zleftcount = 5 - deathcount;
        }
        if (levelcount == 2)
        {
            zleftcount = 6 - deathcount;
        }
        if (levelcount == 3)
        {
            zleftcount = 10 - deathcount;
        }
        if (levelcount == 4)
        {
            zleftcount = 12 - deathcount;
        }
        if (levelcount == 5)
        {
            zleftcount = 14 - deathcount;
        }
        if (levelcount == 6)
        {
            zleftcount = 17 - deathcount;
        }
        zombText.text = string.Empty + zleftcount;
    }
    public void zombieleftstart()
    {
        if (levelcount == 1)
        {
            zleftcount = 5;
        }
        if (levelcount == 2)
        {
            zleftcount = 6;
        }
        if (levelcount == 3)
        {
            zleftcount = 10;
        }
        if (levelcount == 4)
        {
            zleftcount = 12;
        }
        if (levelcount == 5)
        {
            zleftcount = 14 ;
        }
        if (levelcount == 6)
        {
            zleftcount = 17 ;
        }
        zombText.text = string.Empty + zleftcount;
    }

    
}
