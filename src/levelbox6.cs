/*
 * Drives a three-wave zombie stage with a 60 second last run. It spawns the zombie pack during a 7
 * second lead-in with a FIGHT banner. Waves of five, five and seven pack calls fire as the timer
 * crosses 0.9 to 0.6 seconds. Refills are 15 seconds between waves and 60 after the third, and
 * expiry calls levelnew.playerdead. zombiepack and levelnew are re-found by tag every frame, and
 * trigger tags restart, win or extend the stage.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class levelbox6 : MonoBehaviour
{
    /// <summary>
    /// Seconds left; spawn, FIGHT, wave and end steps key off windows of this value.
    /// </summary>
    public float timeleft;
    /// <summary>
    /// 0 blanks the label, 1 prints seconds, and 2 leaves COOL as set by the win trigger.
    /// </summary>
    public int timeoncount;
    /// <summary>
    /// Waves fired; a value of 4 marks the final 60 seconds as spent.
    /// </summary>
    public int count;
    /// <summary>
    /// Lets only the first frame of a 0.9 to 0.6 window count.
    /// </summary>
    public int countb;
    public zombiepack zpk;
    public GameObject FIGHT;
    public GameObject zombiepack;
    public Transform zombiespawn;
    /// <summary>
    /// Spawns on 1 only; restart is the one place it goes back to 0, so refills cannot spawn again.
    /// </summary>
    public int zombiespawncount;
    public TextMeshProUGUI time1Text;
    public levelnew ln;
    public GameObject lpack;
    public GameObject slaybox;
    // Start is called before the first frame update
    void Start()
    {
        timeleft = 7.0f;
    }

    // Update is called once per frame
    void Update()
    {
        // Re-read each frame; the old value stays if the tag has no object.
        GameObject obj = GameObject.FindWithTag("zpack");
        if (obj != null)
        {
            zpk = obj.GetComponent<zombiepack>();
        }
        GameObject obj2 = GameObject.FindWithTag("l1");
        if (obj2 != null)
        {
            ln = obj2.GetComponent<levelnew>();
        }

        timeleft -= Time.deltaTime;
        // Above 6.5 seconds the spawn counter runs.
        if (timeleft > 6.5f && timeleft > 5f)
        {
            zombiespawncount++;
            if (zombiespawncount == 1)
            {
                Instantiate(zombiepack, zombiespawn.position, zombiespawn.rotation);
                ln.zombieleftstart();
            }
        }
        if (timeoncount == 0)
        {
            time1Text.text = string.Empty;
            if (timeleft < 4.5f && timeleft > 4.0f)
            {
                FIGHT.SetActive(true);
            }
            if (timeleft < 2f && timeleft > 1f)
            {
                FIGHT.SetActive(false);
            }
        }
        if (timeoncount == 1)
        {
            time1Text.text = string.Empty + timeleft.ToString("f0");
        }
        if (timeleft < 0.9f && timeleft > 0.6f)
        {
            countb++;
            if (countb == 1)
            {

                // Count selects the wave; count 4 selects none but still warms shaders.
                count++;
                if (count == 1)
                {
                    zpk.zom8();
                    zpk.zom5();
                    zpk.zom6();
                    zpk.zom10();
                    zpk.zom15();
                }
                if (count == 2)
                {
                    zpk.zom4();
                    zpk.zom3();
                    zpk.zom13();
                    zpk.zom18();
                    zpk.zom17();
                }
                if (count == 3)
                {
                    zpk.zom1();
                    zpk.zom2();
                    zpk.zom16();
                    zpk.zom9();
                    zpk.zom19();
                    zpk.zom20();
                    zpk.zom14();
                }
                Shader.WarmupAllShaders();
            }
        }
        // First every count below 4 gets 15 seconds; then count 3 replaces that with 60 and starts
        // levelnew's final clock. Trace: 7 seconds, then 15, then 15 gives waves 1 to 3, and 60
        // seconds later count is 4.
        if (timeleft < 0.0f && timeleft > -1.0f)
        {
            if (count < 4)
            {
                timeleft = 15.0f;
                countb = 0;
                timeoncount = 1;
            }
            if (count == 3)
            {
                timeleft = 60.0f;
                countb = 0;
                timeoncount = 1;
                ln.lastzombie();
                zpk.dontallow();
            }
            // Without a refill at count 4 this window lasts many frames; timeoncount 0 keeps
            // playerdead to a single call.
            if (count == 4 && timeoncount == 1)
            {
                ln.playerdead();
                timeoncount = 0;
            }
        }

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "poff")
        {
            restart();
        }
        // Win signal resets the timer to 10 and shows COOL in place of the countdown, so no loss
        // follows.
        if (other.tag == "just")
        {
            timeleft = 10.0f;
            timeoncount = 2;
            time1Text.text = "COOL";
            zpk.offs();
            slaybox.SetActive(false);
        }
        if (other.tag == "time")
        {
            // Extends this timer by 10, and levelnew's own timer too.
            timeleft += 10.0f;
            ln.addtime();
            zpk.coffinstop();
        }
        if (other.tag == "reaps")
        {
            zpk.offs();
        }
    }
    /// <summary>
    /// Resets to the starting state; 7 seconds with a zeroed spawn counter causes a new pack on the
    /// next frame.
    /// </summary>
    public void restart()
    {
        zpk.selfdestruct();
        timeoncount = 0;
        time1Text.text = string.Empty;
        timeleft = 7.0f;
        count = 0;
        countb = 0;
        zombiespawncount = 0;
        lpack.SetActive(false);
    }
}
