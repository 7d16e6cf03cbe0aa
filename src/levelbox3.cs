/*
 * Runs one timed zombie stage with three waves. A 7 second lead-in spawns the zombie pack and
 * flashes FIGHT. Each wave is released as the timer falls through 0.9 to 0.6 seconds. The timer
 * refills to 15 seconds between waves and to 40 after the third, and if those 40 run out,
 * levelnew.playerdead ends the stage. Trigger tags can restart, win or extend the stage.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class levelbox3 : MonoBehaviour
{
    /// <summary>
    /// Stage clock in seconds, lowered each frame; fixed windows of it fire the spawn, the FIGHT
    /// banner, each wave, the refill and the loss.
    /// </summary>
    public float timeleft;
    /// <summary>
    /// 0 hides the countdown, 1 shows it, and 2 keeps the COOL text, because neither display branch
    /// writes it.
    /// </summary>
    public int timeoncount;
    public int count;
    /// <summary>
    /// Frames spent in the current 0.9 to 0.6 window; only the first one acts, so a wave fires once
    /// however many frames the window spans.
    /// </summary>
    public int countb;
    public zombiepack zpk;
    public GameObject FIGHT;
    public GameObject zombiepack;
    public Transform zombiespawn;
    /// <summary>
    /// Only the first frame above 6.5 seconds spawns. Only restart returns this to 0, so refills to
    /// 15 or 40 seconds never spawn a second pack.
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
        // A null result from FindWithTag keeps the previous reference.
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
            // f0 rounds to whole seconds, so 14.6 shows as 15.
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
                    zpk.zom10();
                    zpk.zom2();
                    zpk.zom6();
                }
                if (count == 2)
                {
                    zpk.zom3();
                    zpk.zom8();
                    zpk.zom1();
                }
                if (count == 3)
                {
                    zpk.zom4();
                    zpk.zom5();
                    zpk.zom7();
                    zpk.zom9();
                }
                Shader.WarmupAllShaders();
            }
        }
        // Order matters here. Any count below 4 refills to 15, and then count 3 overrides that
        // with 40 and arms levelnew's last-zombie timer. Trace: the lead-in gives wave 1, two 15
        // second gaps give waves 2 and 3, and the 40 second run raises count to 4.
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
                timeleft = 40.0f;
                countb = 0;
                timeoncount = 1;
                 ln.lastzombie();
                zpk.dontallow();
            }
            // With count 4 there is no refill, so this window spans many frames; clearing
            // timeoncount lets playerdead run only once.
            if (count == 4 && timeoncount == 1)
            {
                ln.playerdead();
                timeoncount = 0;
            }
        }

    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "poff")
        {
            restart();
        }
        // "just" marks a stage won: the timer drops to 10 seconds and COOL takes the countdown's
        // place until restart, so the clock no longer ends in a loss.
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
            // Adds 10 s to the local timer and to levelnew's.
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
    /// Returns every counter to its Start value. Timeleft 7 is above 6.5 and zombiespawncount is 0,
    /// so the next frame spawns a new pack.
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
