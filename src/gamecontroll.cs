/*
 * Runs the game's screen flow and scoring from one component. Button handlers such as intro1,
 * gselect1, sfgame1, SHOPREADY, performanceready, caveready and scoreready store a target room in
 * roomcount and a delay in roomtimeleft. Update counts that delay down and calls the matching
 * screen-entry method when it runs out. Update also drives several other countdowns (select boxes,
 * totals and credits, cave results, kill summary, whoosh sound) whose effects fire inside fixed
 * time windows, guarded by counters that the entry methods reset so one-shot actions happen once
 * per visit. Scoring methods add fixed amounts to category counters and to total, which the score
 * screen prints.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class gamecontroll : MonoBehaviour
{
    /// <summary>
    /// Counts down from 0 after introstart. The start button appears once, on the first frame it
    /// lies between -3 and -4, which is about 3 s after the intro screen opens.
    /// </summary>
    public float timeleft;
    public int startcount;
    public GameObject totalbutton;
    public GameObject yellowtotalbutton;
    public GameObject startbutton;
    public GameObject greenstartbutton;
    public GameObject greenperformancebutton;
    public GameObject greenrestartbutton;
    public GameObject greenboxgame1;
    public GameObject greenboxwitch2;
    public GameObject restartbutton;
    public GameObject leftbutton;
    public GameObject rightbutton;
    public GameObject ldodgebutton;
    public GameObject rdodgebutton;
    public GameObject lpunchbutton;
    public GameObject rpunchbutton;
    public GameObject powerpunchbutton;
    public GameObject blockbutton;
    public GameObject dodgebutton;
    public GameObject SHOPBUTTONS;


    public GameObject introscreen;
    public GameObject selectscreen;
    public GameObject sflevelscreen;
    public GameObject shopscreen;
    public GameObject performancescreen;
    public GameObject cavescreen;
    public GameObject scorescreen;

    public GameObject healthbars;
    public GameObject maincamera;


    /// <summary>
    /// Target room for the pending transition, as dispatched in Update: 1 intro, 2 game select, 3
    /// street-fight level, 4 score screen, 5 shop, 6 performance screen, 7 cave.
    /// </summary>
    public int roomcount;
    public int roomoncount;
    /// <summary>
    /// Delay before roomcount's entry method runs. The ready and select handlers set it and Update
    /// counts it down.
    /// </summary>
    public float roomtimeleft;

    public int levelcount;

    public int zombiekills;
    public int superknockouts;
    public int knockouts;
    public int punches;
    public int bonus;
    public int total;
    public TextMeshProUGUI zombiekillsText;
    public TextMeshProUGUI superknockoutText;
    public TextMeshProUGUI knockoutsText;
    public TextMeshProUGUI weakpunchText;
    public TextMeshProUGUI speedbonusText;
    public TextMeshProUGUI totalsText;
    /// <summary>
    /// At 1, Update writes the score counters into their texts every frame; at 0 it blanks them.
    /// </summary>
    public int textoncount;

    public level1 lv1;
    public int sflevelcount;
    public int introcount;


    public Transform levelspawn;
    public GameObject levelpack;



    public introanim ani;
    public energybar enb;
    public powerbar pwb;
    public zombiebar zmb;
    public timeandotherthings toh;
    public playerboxer pbr;
    public boxerleftright blr;
    public shop shp;
    public hell1 h1;
    public hell2 h2;
    public hell3 h3;
    public hell4 h4;
    public TextMeshProUGUI mText;
    public TextMeshProUGUI killsText;
    public TextMeshProUGUI slayedText;


    public GameObject warrior;
    public int warriortypecount;
    public int killoncount;
    public int zkill;
    /// <summary>
    /// switchon sets this to 10. The kill summary reveals its parts as it falls below 9, 7 and 5,
    /// and offers Continue between 2 and 1.
    /// </summary>
    public float killtime;
    public int killcount;

    public GameObject cat;
    public GameObject nervous;
    public GameObject space;
    public GameObject boar;
    public GameObject fox;
    public GameObject leopard;
    public GameObject demon;
    public GameObject king;
    public GameObject master;
    public GameObject CONTINUEBUTTON;


    /// <summary>
    /// These guards show the total button only on the first frame a cave result window matches, and
    /// let caveready act only on its first call. scorescreenon resets both.
    /// </summary>
    public int totalreadycount;
    public int totalreadycount2;
    public int scorereadycount;
    public int introoncount;
    public int selectoncount;
    public GameObject boxergamebutton;
    public GameObject karategamebutton;
    public GameObject shopgamebutton;
    /// <summary>
    /// Is 1 while a game or shop choice is pending, so further presses of sfgame1 or SHOPREADY are
    /// ignored until sfselect or shopselect clears it.
    /// </summary>
    public int roomselectedcount;
    /// <summary>
    /// cavescreenon sets this to 12. The cave result sequence runs in windows as it counts down
    /// through zero toward -5.
    /// </summary>
    public float cavetime;
    public GameObject cavetitle;
    public GameObject zamin1;
    public GameObject zamin2;
    public GameObject zamin3;
    public GameObject zamin4;
    /// <summary>
    /// Counts zombies knocked out this run and picks the cave tier and comment. knocked and
    /// knockedsuper raise it and restart zeroes it.
    /// </summary>
    public int slaycount;
    public int animcount;
    /// <summary>
    /// scorescreenon sets this to 6. The totals show for the first second, the credits show from
    /// 3.5 s to 2 s left, and the intro is queued between 1 and 0.5 s left.
    /// </summary>
    public float totalstime;
    public int totalscount;
    public GameObject credits;
    public GameObject totalscores;
    public TextMeshProUGUI hellgoodText;
    public TextMeshProUGUI hellbadText;
    public GameObject smallbubble;
    public GameObject bigbubble;
    public GameObject hellexplo;

    public GameObject superknockoutsound;
    public GameObject superknockoutsound2;
    public float superknockoutsoundtime;

    public GameObject knockoutsound;
    public GameObject knockoutsound2;
    public float knockoutsoundtime;

    public GameObject tapsound;
    public GameObject tapsound2;
    public GameObject tapsound3;
    public float tapsoundtime;

    public GameObject bhitsound;
    public float bhitsoundtime;

    public GameObject whooshsound;
    /// <summary>
    /// The whoosh sound object stays active while this is non-negative. lpunch and rpunch set it to
    /// 0.5 s.
    /// </summary>
    public float whooshsoundtime;

    public GameObject buzzsound;
    public float buzzsoundtime;

    public GameObject breaksound;
    public float breaksoundtime;

    public GameObject cyclonesound;

    public GameObject healthsound;

    /// <summary>
    /// rand1 is 0, 1 or 2 and rand2 is 0 or 1, because Random.Range with int bounds excludes the
    /// upper one. They pick which tap and knockout sound plays.
    /// </summary>
    public int rand1;
    public int rand2;

    public float buttonstime;

    public int bannercount;


    public GameObject streetfightbox;
    public GameObject karatebox;
    public GameObject magicbox;
    public GameObject startbox;

    /// <summary>
    /// Stagger timers for the four select boxes. Once reset and counting down, each box is switched
    /// on (or off) during its own half-second window, with the windows starting 0.1 s apart.
    /// </summary>
    public float selecttime;
    public float deselecttime;

    public begintitle bgt;
    /// <summary>
    /// introstart resets this to 0, and bgt.starting then runs on frames while it lies between -1
    /// and -1.2.
    /// </summary>
    public float begintime;
    public int roomswitchcount;

    public Text levText;
    /// <summary>
    /// At 1, levText shows levelcount; at 0, levText is cleared. gameselect sets it to 1, while
    /// shopselect and sfselect set it to 0.
    /// </summary>
    public int leveloncount;
    public GameObject levelribbon;

    public GameObject reaperbox;





    // Start is called before the first frame update
    void Start()
    {

        // Reads a text component from this same object, replacing any inspector reference. If this
        // object has none, mText becomes null.
        mText = GetComponent<TextMeshProUGUI>();

        // Starting both stagger timers below their lowest window bound (-0.9) leaves the select
        // boxes untouched until gameselect or sfgame1 resets a timer. With the default 0, both
        // staggers would run at launch.
        selecttime = -1f; 
        deselecttime = -1f; 

    }

    // Update is called once per frame
    void Update()
    {

        // References are re-resolved by tag every frame. When a tagged object is absent, the field
        // keeps its previous value.
        GameObject levelsing = GameObject.FindWithTag("l1");
        if (levelsing != null)
        {
            lv1 = levelsing.GetComponent<level1>();
        }

        GameObject intros = GameObject.FindWithTag("intro");
        if (intros != null)
        {
            ani = intros.GetComponent<introanim>();
        }

        // The intro title sits on the same "intro" object as the intro animation.
        if (intros != null)
        {
            bgt = intros.GetComponent<begintitle>();
        }

        GameObject enr = GameObject.FindWithTag("healthbar");
        if (enr != null)
        {
            enb = enr.GetComponent<energybar>();
        }

        GameObject pwr = GameObject.FindWithTag("max");
        if (pwr != null)
        {
            pwb = pwr.GetComponent<powerbar>();
        }

        GameObject zmr = GameObject.FindWithTag("zombiehealth");
        if (zmr != null)
        {
            zmb = zmr.GetComponent<zombiebar>();
        }

        GameObject tmr = GameObject.FindWithTag("time");
        if (tmr != null)
        {
            toh = tmr.GetComponent<timeandotherthings>();
        }

        GameObject pmr = GameObject.FindWithTag("boxer");
        if (pmr != null)
        {
            pbr = pmr.GetComponent<playerboxer>();
        }

        GameObject pmr2 = GameObject.FindWithTag("boxerlr");
        if (pmr2 != null)
        {
            blr = pmr2.GetComponent<boxerleftright>();
        }

        GameObject shpr = GameObject.FindWithTag("gcont");
        if (shpr != null)
        {
            shp = shpr.GetComponent<shop>();
        }


        GameObject he1 = GameObject.FindWithTag("he1");
        if (he1 != null)
        {
            h1 = he1.GetComponent<hell1>();
        }

        GameObject he2 = GameObject.FindWithTag("he2");
        if (he2 != null)
        {
            h2 = he2.GetComponent<hell2>();
        }

        GameObject he3 = GameObject.FindWithTag("he3");
        if (he3 != null)
        {
            h3 = he3.GetComponent<hell3>();
        }

        GameObject he4 = GameObject.FindWithTag("he4");
        if (he4 != null)
        {
            h4 = he4.GetComponent<hell4>();
        }


        if (leveloncount == 1)
        {
            levText.text = "" + levelcount;
        }

        if (leveloncount == 0)
        {
            levText.text = "";
        }


        begintime -= Time.deltaTime;

        // The window is 0.2 s wide, so starting() is called on every frame inside it, not just
        // once.
        if (begintime < -1f && begintime > -1.2f)
        {
          bgt.starting();
        }


        // Example: after gameselect sets selecttime to 0, streetfightbox appears at 0.1 s,
        // magicbox at 0.2 s, karatebox at 0.3 s and startbox at 0.4 s. Each is re-activated on
        // every frame of its 0.5 s window.
        selecttime -= Time.deltaTime;

        if (selecttime < -0.1f && selecttime > -0.6f)
        {
            streetfightbox.SetActive(true);
        }

        if (selecttime < -0.2f && selecttime > -0.7f)
        {
            magicbox.SetActive(true);
        }

        if (selecttime < -0.3f && selecttime > -0.8f)
        {
            karatebox.SetActive(true);
        }

        if (selecttime < -0.4f && selecttime > -0.9f)
        {
            startbox.SetActive(true);
        }


        // sfgame1 sets deselecttime to 1 and selecttime to -5. The boxes then switch off in the
        // same order from 1.1 s to 1.4 s, while the show windows are already behind selecttime.
        deselecttime -= Time.deltaTime;



        if (deselecttime < -0.1f && deselecttime > -0.6f)
        {
            streetfightbox.SetActive(false);
        }

        if (deselecttime < -0.2f && deselecttime > -0.7f)
        {
            magicbox.SetActive(false);
        }

        if (deselecttime < -0.3f && deselecttime > -0.8f)
        {
            karatebox.SetActive(false);
        }

        if (deselecttime < -0.4f && deselecttime > -0.9f)
        {
            startbox.SetActive(false);
        }

        whooshsoundtime -= Time.deltaTime;
        if (whooshsoundtime >= 0f)
        {
            whooshsound.SetActive(true);
        }

        if (whooshsoundtime < 0f)
        {
            whooshsound.SetActive(false);
        }


        totalstime -= Time.deltaTime;

        // In the first second after scorescreenon, the totals panel is shown and textoncount makes
        // Update fill the score texts.
        if(totalstime < 6f && totalstime > 5f)
        {
            totalscores.SetActive(true);
            credits.SetActive(false);
            textoncount = 1;
        }

        

        if (totalstime < 3.5f && totalstime > 2f)
        {
            totalscores.SetActive(false);
            credits.SetActive(true);
            textoncount = 0;
        }

        

        // totalscount makes intro1 fire only once in this window. introstart zeroes it for the
        // next pass.
        if (totalstime < 1f && totalstime > 0.5f)
        {
            totalscount++;
            if(totalscount == 1)
            {
                intro1();
            }
        }
        

        cavetime -= Time.deltaTime;

        // Cave sequence, with cavetime starting at 12: the title appears at 1 s, the tier image or
        // explosion at 2 s and the tier animation at 2.5 s. The timing of the comment and total
        // button then depends on slaycount.
        if (cavetime < 11f && cavetime > 10f)
        {
            cavetitle.SetActive(true);
        }



        // Tiers: 0 shows the explosion with the count, 1–4 shows zamin1, 5–14 zamin2, 15–29
        // zamin3, and 30 and up zamin4.
        if (cavetime < 10f && cavetime > 9f)
        {
            if (slaycount == 0)
            {
                slayedText.text = "" + slaycount;
                hellexplo.SetActive(true);
            }

            if (slaycount > 0 && slaycount < 5)
            {
                zamin1.SetActive(true);
            }

            if (slaycount >= 5 && slaycount < 15)
            {
                zamin2.SetActive(true);
            }

            if (slaycount >= 15 && slaycount < 30)
            {
                zamin3.SetActive(true);
            }

            if (slaycount >= 30)
            {
                zamin4.SetActive(true);
            }

        }

        // With no kills, the "Girly..." bubble appears 4–5 s in and cavetime is forced to 2, which
        // skips the 3–2 window. Every later window requires slaycount above zero, so the sequence
        // ends here.
        if (cavetime < 8f && cavetime > 7f && slaycount == 0)
        {
            smallbubble.SetActive(true);
            hellbadText.text = "Girly...";

            totalreadycount++;
            if (totalreadycount == 1)
            {
                totalbutton.SetActive(true);
            }
            cavetime = 2f;
        }






        // animcount lets hellz run once per visit, and scorescreenon zeroes it. Example: slaycount
        // 7 plays h2.hellz.
        if (cavetime < 9.5f && cavetime > 9f && slaycount >0)
        {
            animcount++;
            if (animcount == 1)
            {
                if (slaycount > 0 && slaycount < 5)
                {
                    h1.hellz();
                }

                if (slaycount >= 5 && slaycount < 15)
                {
                    h2.hellz();
                }

                if (slaycount >= 15 && slaycount < 30)
                {
                    h3.hellz();
                }

                if (slaycount >= 30)
                {
                    h4.hellz();
                }
            }
        }

        // Counts of 1–14 get their explosion and count 9–10 s in, then the comment and total
        // button 11–12 s in. Counts of 15 and up wait until cavetime is below -2.
        if (cavetime < 3f && cavetime > 2f && slaycount > 0 && slaycount < 15)
        {
            slayedText.text = "" + slaycount;
            hellexplo.SetActive(true);
        }

        if (cavetime < 1f && cavetime > 0f)
        {
            if (slaycount > 0 && slaycount < 5)
            {
                hellbadText.text = "Lame...";
                smallbubble.SetActive(true);
            }

            // Comment bands: 1–4 gives "Lame...", 5–9 "Need More!!" and 10–14 "Yummy!!". The last
            // is written to hellgoodText, while the other two use hellbadText.
            if (slaycount > 4 && slaycount < 10)
            {
                hellbadText.text = "Need More!!";
                bigbubble.SetActive(true);
            }

            if (slaycount > 9 && slaycount < 15)
            {
                hellgoodText.text = "Yummy!!";
                smallbubble.SetActive(true);
            }

            // totalreadycount keeps the total button to one activation across all frames of this
            // window.
            if (slaycount > 0 && slaycount < 15)
            {
                totalreadycount++;
                if (totalreadycount == 1)
                {
                    totalbutton.SetActive(true);
                }
            }
            
        }

        if (cavetime < -2f && cavetime > -3f && slaycount >= 15)
        {
            slayedText.text = "" + slaycount;
            hellexplo.SetActive(true);
        }

        // Example: slaycount 40 shows zamin4 and runs h4.hellz. The count appears 14–15 s in, and
        // "Zombielicious!!" with the total button appears 16–17 s in.
        if (cavetime < -4f && cavetime > -5f)
        {
            if (slaycount >= 15 && slaycount < 25)
            {
                hellgoodText.text = "Excellent!!";
                bigbubble.SetActive(true);
            }

            if (slaycount >= 25 && slaycount < 35)
            {
                hellgoodText.text = "Almost Full!!";
                bigbubble.SetActive(true);
            }

            if (slaycount >= 35 && slaycount < 50)
            {
                hellgoodText.text = "Zombielicious!!";
                bigbubble.SetActive(true);
            }

            if (slaycount >= 50)
            {
                hellgoodText.text = "The Best";
                bigbubble.SetActive(true);
            }

            if (slaycount >= 15)
            {
                totalreadycount++;
                if (totalreadycount == 1)
                {
                    totalbutton.SetActive(true);
                }
            }

        }




        killtime -= Time.deltaTime;

        // While the summary is on, each part stays active once reached: the kill count from 1 s
        // after switchon, the warrior at 3 s and the portrait at 5 s.
        if (killoncount == 1)
        {


            if (killtime < 9f)
            {
                killsText.text = zkill + " KILLS";
            }

            if (killtime < 7f)
            {
                warrior.SetActive(true);
            }

            if (killtime < 5f)
            {
                // warriortypecount 0 (no kills since restart) shows the same first portrait as 1.
                if (warriortypecount <= 1)
                {
                    cat.SetActive(true);
                }
                if (warriortypecount == 2)
                {
                    nervous.SetActive(true);
                }
                if (warriortypecount == 3)
                {
                    space.SetActive(true);
                }
                if (warriortypecount == 4)
                {
                    boar.SetActive(true);
                }
                if (warriortypecount == 5)
                {
                    fox.SetActive(true);
                }
                if (warriortypecount == 6)
                {
                    leopard.SetActive(true);
                }
                if (warriortypecount == 7)
                {
                    demon.SetActive(true);
                }
                if (warriortypecount == 8)
                {
                    king.SetActive(true);
                }
                if (warriortypecount == 9)
                {
                    master.SetActive(true);
                }
            }

            // killcount limits the continue button to one activation. cavescreenon zeroes it.
            if (killtime < 2f && killtime > 1f)
            {
                killcount++;
                if (killcount == 1)
                {
                    CONTINUEBUTTON.SetActive(true);
                }
            }

        }


        // While the summary is off, every warrior portrait is hidden and the kill text cleared on
        // each frame.
        if(killoncount == 0)
        {
            warrior.SetActive(false);
            cat.SetActive(false);
            nervous.SetActive(false);
            space.SetActive(false);
            boar.SetActive(false);
            fox.SetActive(false);
            leopard.SetActive(false);
            demon.SetActive(false);
            king.SetActive(false);
            master.SetActive(false);
            killsText.text = "";
        }



        timeleft -= Time.deltaTime;

        if (timeleft < -3f && timeleft > -4f) 
        {
            startcount++;
            if (startcount == 1)
            {
                startbutton.SetActive(true);
            }
        }

        roomtimeleft -= Time.deltaTime;

        // Entry methods run on every frame inside the first 0.1 s after expiry, so one transition
        // may call them more than once. The countdown keeps going and leaves these windows behind.
        if(roomtimeleft < 0f)
        {
            if(roomtimeleft > -.1f)
            {
                if(roomcount == 1)
                {
                    introstart();
                }

                if (roomcount == 2)
                {
                    gameselect();
                }

                if (roomcount == 3)
                {
                    sfselect();
                }

                if (roomcount == 4)
                {
                    scorescreenon();
                }

                if(roomcount == 5)
                {
                    shopselect();
                }

                if(roomcount == 6)
                {
                    performancescreenon();
                }

                if(roomcount == 7)
                {
                    cavescreenon();
                }


            }

            // The next 0.1 s window runs follow-up work. The intro animation restarts once per
            // pass (introcount, which gameselect clears), while room 3 restarts both health bars
            // on every frame of the window.
            if (roomtimeleft < -.1f && roomtimeleft > -.2f)
            {
                if (roomcount == 1)
                {
                    introcount++;
                    if(introcount == 1)
                    {
                        ani.restart();
                    }
                    
                }

                if (roomcount == 3)
                {
                    enb.restart();
                    zmb.restart();
                }
            }
        }

       
        if(textoncount == 1)
        {
            zombiekillsText.text = ""+ zombiekills;
            superknockoutText.text = "" + superknockouts;
            knockoutsText.text = "" + knockouts;
            weakpunchText.text = "" + punches;
            speedbonusText.text = "" + bonus;
            totalsText.text = "" + total;
        }

        if(textoncount == 0)
        {
            zombiekillsText.text = "";
            superknockoutText.text = "";
            knockoutsText.text = "";
            weakpunchText.text = "";
            speedbonusText.text = "";
            totalsText.text = "";
        }



    }

    /// <summary>
    /// Queues the intro after 1 s and re-arms scoreready. introoncount blocks repeats until
    /// gameselect clears it.
    /// </summary>
    public void intro1()
    {
        introoncount++;
        if(introoncount == 1)
        {
            scorereadycount = 0;
            roomtimeleft = 1f;
            roomcount = 1;
        }
        
    }

    /// <summary>
    /// Queues game select after 1.5 s and closes the title. selectoncount blocks repeats until
    /// sfselect clears it.
    /// </summary>
    public void gselect1()
    {
        selectoncount++;
        if(selectoncount == 1)
        {
            roomtimeleft = 1.5f;
            roomcount = 2;
            greenstartbutton.SetActive(true);
            bgt.closing();
        }
        
    }

    /// <summary>
    /// Needs no pending choice and sflevelcount at 0. gameselect and scoreready clear sflevelcount.
    /// </summary>
    public void sfgame1()
    {
        if(roomselectedcount == 0)
        {
            sflevelcount++;
        if (sflevelcount == 1)
        {
            roomtimeleft = 1.1f;
            roomcount = 3;
            greenboxgame1.SetActive(true);
            roomselectedcount = 1;

            selecttime = -5f;
            deselecttime = 1f;
        }
        }
        
    }

    public void SHOPREADY()
    {
        if(roomselectedcount == 0)
        {
            roomtimeleft = 1f;
            roomcount = 5;
            greenboxwitch2.SetActive(true);
            roomselectedcount = 1;
        }

        
    }


    /// <summary>
    /// Has no repeat guard, so each call restarts the 3 s delay.
    /// </summary>
    public void performanceready()
    {
        roomtimeleft = 3f;
        roomcount = 6;
    }

    public void caveready()
    {
        totalreadycount2++;
        if(totalreadycount2 == 1)
        {
            roomtimeleft = 1f;
            roomcount = 7;
            greenperformancebutton.SetActive(true);
        }
        
    }

    /// <summary>
    /// Queues the score screen. scorereadycount blocks repeats until intro1 clears it, and
    /// sflevelcount is cleared here too.
    /// </summary>
    public void scoreready()
    {
        scorereadycount++;
        if(scorereadycount == 1)
        {
            roomtimeleft = 1f;

            roomcount = 4;
            sflevelcount = 0;
            yellowtotalbutton.SetActive(true);
        }
        
    }

    /// <summary>
    /// Resets the run totals via restart, and zeroes timeleft and begintime to start the
    /// start-button and title countdowns.
    /// </summary>
    public void introstart()
    {
        totalscount = 0;
        credits.SetActive(false);
        introscreen.SetActive(true);
        scorescreen.SetActive(false);
        restartbutton.SetActive(false);
        sfoff();
        timeleft = 0f;
        startcount = 0;
        textoncount = 0;
        restart();
        begintime = 0f;

    }

    /// <summary>
    /// Clears the one-shot guards for intro and level choice so the next run can use them.
    /// </summary>
    public void gameselect()
    {
        startbutton.SetActive(false);
        greenstartbutton.SetActive(false);
        introscreen.SetActive(false);
        shopscreen.SetActive(false);
        selectbuttonson();
        selecttime = 0f;
        
        shp.shopoff();
        levelpack.SetActive(false);

        shp.shopbuttonsoff();
        boxerbuttonsoff();
        sfoff();

        selectscreen.SetActive(true);
        shp.goldon();

        introcount = 0;
        introoncount = 0;
        sflevelcount = 0;

        leveloncount = 1;
        levelribbon.SetActive(true);
    }




    public void shopselect()
    {
        greenboxwitch2.SetActive(false);
        startbutton.SetActive(false);
        
        introscreen.SetActive(false);
        shopscreen.SetActive(true);
        shp.shopbuttonson();
        selectbuttonsoff();

        shp.shopon();
        selectscreen.SetActive(false);

        introcount = 0;

        roomselectedcount = 0;
        leveloncount = 0;
        levelribbon.SetActive(false);
    }

    public void sfselect()
    {
        greenboxgame1.SetActive(false);
        levelpack.SetActive(true);
        selectscreen.SetActive(false);
        selectbuttonsoff();
        shp.shopoff();
        sfon();

        shp.goldoff();

        selectoncount = 0;

        roomselectedcount = 0;
        leveloncount = 0;
        levelribbon.SetActive(false);
    }

    /// <summary>
    /// Hides the fight controls, then switchon starts the 10 s kill summary.
    /// </summary>
    public void performancescreenon()
    {
        levelpack.SetActive(false);
        leftbutton.SetActive(false);
        rightbutton.SetActive(false);
        ldodgebutton.SetActive(false);
        rdodgebutton.SetActive(false);
        lpunchbutton.SetActive(false);
        rpunchbutton.SetActive(false);
        blockbutton.SetActive(false);
        powerpunchbutton.SetActive(false);
        performancescreen.SetActive(true);
        sfoff();

        switchon();

        bannercount = 0;
    }

    /// <summary>
    /// switchoff hides the kill summary, and cavetime 12 starts the cave sequence in Update.
    /// </summary>
    public void cavescreenon()
    {
        greenperformancebutton.SetActive(false);
        switchoff();
        CONTINUEBUTTON.SetActive(false);
        performancescreen.SetActive(false);
        cavescreen.SetActive(true);
        cavetime = 12f;
        killcount = 0;
        bannercount++;
    }

    /// <summary>
    /// Clears every cave result element and guard (totalreadycount, totalreadycount2, animcount) so
    /// the next cave visit starts fresh, then starts the 6 s totals and credits countdown.
    /// </summary>
    public void scorescreenon()
    {
        hellgoodText.text = "";
        hellbadText.text = "";

        bigbubble.SetActive(false);
        smallbubble.SetActive(false);
        hellexplo.SetActive(false);

        totalstime = 6f;
        slayedText.text = "";
        totalbutton.SetActive(false);
        yellowtotalbutton.SetActive(false);
        cavetitle.SetActive(false);
        zamin1.SetActive(false);
        zamin2.SetActive(false);
        zamin3.SetActive(false);
        zamin4.SetActive(false);
        totalreadycount = 0;

        switchoff();
        CONTINUEBUTTON.SetActive(false);
        cavescreen.SetActive(false);
        scorescreen.SetActive(true);
        textoncount = 1;
        totalreadycount2 = 0;
        animcount = 0;
    }


    /// <summary>
    /// sfon and sfoff are opposites. During a level, the main camera is off and the health bars are
    /// on.
    /// </summary>
    public void sfon()
    {
        maincamera.SetActive(false);
        healthbars.SetActive(true);
    }

    public void sfoff()
    {
        maincamera.SetActive(true);
        healthbars.SetActive(false);
    }

    public void boxerbuttonson()
    {
        leftbutton.SetActive(true);
        rightbutton.SetActive(true);
        dodgebutton.SetActive(true);
        lpunchbutton.SetActive(true);
        rpunchbutton.SetActive(true);
    }

    public void boxerbuttonslr()
    {
        leftbutton.SetActive(true);
        rightbutton.SetActive(true);
    }

    public void boxerbuttonsdodge()
    {
        dodgebutton.SetActive(true);
    }

    public void boxerbuttonspunches()
    {
        lpunchbutton.SetActive(true);
        rpunchbutton.SetActive(true);
    }

    public void boxerbuttonslpunch()
    {
        lpunchbutton.SetActive(true);
    }

    public void boxerbuttonsrpunch()
    {
        rpunchbutton.SetActive(true);
    }

    public void boxerbuttonsoff()
    {
        leftbutton.SetActive(false);
        rightbutton.SetActive(false);
        dodgebutton.SetActive(false);

        ldodgebutton.SetActive(false);
        rdodgebutton.SetActive(false);

        lpunchbutton.SetActive(false);
        rpunchbutton.SetActive(false);

        blockbutton.SetActive(false);
        powerpunchbutton.SetActive(false);
    }

    /// <summary>
    /// Each scoring method adds the same amount to its category and to total, so total equals the
    /// sum of the five categories as long as only these methods and restart change them.
    /// </summary>
    public void punched()
    {
        punches = punches+ 10000;
        total = total + 10000;
    }

    /// <summary>
    /// A knockout adds 70000 here plus 20000 via killed, 90000 in all, and counts one slay.
    /// </summary>
    public void knocked()
    {
        knockouts = knockouts + 70000;
        total = total + 70000;
        killed();

        slaycount++;
    }

    /// <summary>
    /// A super knockout is counted under superknockouts. Together with killed(), it raises the
    /// total by 170000.
    /// </summary>
    public void knockedsuper()
    {
        superknockouts = superknockouts + 150000;
        total = total + 150000;
        killed();

        slaycount++;
    }

    /// <summary>
    /// kill raises zkill and re-ranks warriortypecount.
    /// </summary>
    public void killed()
    {
        zombiekills = zombiekills + 20000;
        total = total + 20000;
        kill();
        

    }

    public void bonustime1()
    {
        bonus = bonus + 10000;
        total = total + 10000;
    }

    public void bonustime2()
    {
        bonus = bonus + 50000;
        total = total + 50000;
    }

    public void bonustime3()
    {
        bonus = bonus + 100000;
        total = total + 100000;
    }

    /// <summary>
    /// Every run restarts with levelcount at 1; levelup increments it.
    /// </summary>
    public void restart()
    {
        warriortypecount = 0;
        zombiekills = 0;
        zkill = 0;
        superknockouts = 0;
        knockouts = 0;
        punches = 0;
        bonus = 0;
        total = 0;
        slaycount = 0;
        shp.reset();

        levelcount = 1;
    }

    /// <summary>
    /// Each punch re-rolls rand1 and rand2 for the sound pickers and plays the whoosh for 0.5 s.
    /// </summary>
    public void lpunch()
    {
        whooshsoundtime = 0.5f;
        pbr.lpunch();
        randomgenerator();
    }
    public void rpunch()
    {
        pbr.rpunch();
        whooshsoundtime = 0.5f;
        randomgenerator();
    }

    public void ldodge()
    {
        pbr.ldodge();
    }

    public void rdodge()
    {
        pbr.rdodge();
    }

    public void dodge()
    {
        blr.dodge();
    }

    public void powerpunch()
    {
        pbr.powerpunch();
    }

    public void littleblock()
    {
        pbr.littleblock();
    }

    public void  lmove()
    {
        blr.lmove();
    }

    public void  rmove()
    {
        blr.rmove();
    }

    public void kill()
    {
        zkill ++;
        check();
    }

    /// <summary>
    /// Maps zkill to warriortypecount: 0–3 gives 1, 4–6 gives 2, 7–10 gives 3, 11–18 gives 4, 19–28
    /// gives 5, 29–41 gives 6, 42–56 gives 7, 57–63 gives 8, and 64 and up gives 9. Example: 12
    /// kills gives 4, shown as the boar portrait.
    /// </summary>
    public void check()
    {
        if(zkill < 4)
        {
            warriortypecount = 1;
        }

        if(zkill > 3 && zkill <= 6)
        {
            warriortypecount = 2;
        }

        if(zkill > 6 && zkill <= 10)
        {
            warriortypecount = 3;
        }

        if(zkill > 10 && zkill <= 18)
        {
            warriortypecount = 4;
        }

        if(zkill > 18 && zkill <=28)
        {
            warriortypecount = 5;
        }

        if (zkill > 28 && zkill <= 41)
        {
            warriortypecount = 6;
        }

        if (zkill > 41 && zkill <= 56)
        {
            warriortypecount = 7;
        }

        if (zkill > 56 && zkill <= 63)
        {
            warriortypecount = 8;
        }

        if(zkill > 63)
        {
            warriortypecount = 9;
        }
    }

    /// <summary>
    /// killtime 10 together with killoncount 1 starts the summary sequence in Update.
    /// </summary>
    public void switchon()
    {
        killtime = 10f;
        killoncount = 1;


    }

    public void switchoff()
    {
        killoncount = 0;
    }

    public void selectbuttonson()
    {
        boxergamebutton.SetActive(true);
        karategamebutton.SetActive(true);
        shopgamebutton.SetActive(true);
    }

    public void selectbuttonsoff()
    {
        boxergamebutton.SetActive(false);
        karategamebutton.SetActive(false);
        shopgamebutton.SetActive(false);
    }

    public void superpunchsound()
    {
        superknockoutsound.SetActive(true);
    }

    /// <summary>
    /// rand2 0 plays knockoutsound and 1 plays knockoutsound2. Only activation happens here.
    /// </summary>
    public void punchsound()
    {
        if(rand2 < 1)
        {
            knockoutsound.SetActive(true);
        }

        if(rand2 >= 1)
        {
            knockoutsound2.SetActive(true);
        }
    }

    /// <summary>
    /// rand1 values 0, 1 and 2 select tapsound, tapsound2 and tapsound3.
    /// </summary>
    public void tapsounds()
    {
        if(rand1 < 1)
        {
            tapsound.SetActive(true);
        }

        if(rand1 >= 1 && rand1 < 2)
        {
            tapsound2.SetActive(true);
        }

        if(rand1 >= 2)
        {
            tapsound3.SetActive(true);
        }
    }


    public void bhitsounds()
    {
        bhitsound.SetActive(true);
    }

    public void buzzing()
    {
        
    }

    public void breaking()
    {
        breaksound.SetActive(true);
    }

    public void cycloning()
    {
        cyclonesound.SetActive(true);
    }

    public void healthboost()
    {
        healthsound.SetActive(true);
    }

    public void randomgenerator()
    {
        rand1 = Random.Range(0, 3);
        rand2 = Random.Range(0, 2);
    }

    public void levelup()
    {
        levelcount++;
    }

    public void reaps()
    {
        reaperbox.SetActive(true);
    }
}
