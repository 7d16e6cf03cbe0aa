/*
 * Runs a three-wave timed zombie stage with a 60 second final run. The lead-in spawns the zombie
 * pack at 7 seconds and shows FIGHT between 4.5 and 2 seconds. Waves of four, five and five pack
 * calls fire in the 0.9 to 0.6 window, with 15 second refills between them. If the 60 seconds
 * expire, levelnew.playerdead ends the stage. References to the pack and to levelnew are refreshed
 * by tag on every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class levelbox5 : MonoBehaviour
{
    /// <summary>
    /// Countdown in seconds; stage events hang on windows of its value.
    /// </summary>
    public float timeleft;
    /// <summary>
    /// Selects the label: blank (0), seconds (1), or untouched so COOL stays (2).
    /// </summary>
    public int timeoncount;
    public int count;
    /// <summary>
    /// Frames inside the current wave window; the wave step runs only when this becomes 1.
    /// </summary>
    public int countb;
    public zombiepack zpk;
    public GameObject FIGHT;
    public GameObject zombiepack;
    public Transform zombiespawn;
    /// <summary>
    /// The pack spawns when this first reaches 1, and later passes above 6.5 spawn nothing until
    /// restart.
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
        // Both lookups keep the old reference when FindWithTag finds nothing.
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
        // True only during the first half second of the lead-in, or after any refill.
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
            // Whole seconds are shown, so 59.5 or more shows 60.
            time1Text.text = string.Empty + timeleft.ToString("f0");
        }
        if (timeleft < 0.9f && timeleft > 0.6f)
        {
            countb++;
            if (countb == 1)
            {

                count++;
                if (count == 1)
                {
                    zpk.zom6();
                    zpk.zom9();
                    zpk.zom5();
                    zpk.zom10();
                }
                if (count == 2)
                {
                    zpk.zom4();
                    zpk.zom1();
                    zpk.zom2();
                    zpk.zom11();
                    zpk.zom16();
                }
                if (count == 3)
                {
                    zpk.zom8();
                    zpk.zom19();
                    zpk.zom3();
                    zpk.zom15();
                    zpk.zom13();
                }
                Shader.WarmupAllShaders();
            }
        }
        // Below 4 the timer refills to 15. At 3, the 40 is replaced by 60 and levelnew's
        // last-zombie clock starts. Trace: 7 + 15 + 15 seconds gives three waves, and 60 more
        // seconds bring count to 4.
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
            // At 4 the timer is not reset, so this branch could repeat; zeroing timeoncount limits
            // playerdead to one call.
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
        // Stage won: timer to 10 with COOL in place of the countdown, so no loss follows.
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
            // Adds 10 locally, and levelnew.addtime adds 10 to its timer.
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
    /// Clears all counters and sets 7 seconds, so the next frame spawns a new pack.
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
