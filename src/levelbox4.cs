/*
 * Runs a timed zombie stage with four waves. A 7 second lead-in spawns the pack and flashes FIGHT.
 * Each wave fires in the 0.9 to 0.6 second window, with 15 second refills between waves and a 40
 * second run after wave four. When that run expires, levelnew.playerdead is called. The zombiepack
 * and levelnew references are looked up by tag every frame. Colliders tagged poff, just, time and
 * reaps restart, win, extend or forward to the pack.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class levelbox4 : MonoBehaviour
{
    public float timeleft;
    /// <summary>
    /// Display mode: 0 means no countdown, 1 means the rounded countdown, and 2 leaves COOL
    /// showing.
    /// </summary>
    public int timeoncount;
    /// <summary>
    /// Waves released so far; 5 means the final 40 second run is over.
    /// </summary>
    public int count;
    public int countb;
    public zombiepack zpk;
    public GameObject FIGHT;
    public GameObject zombiepack;
    public Transform zombiespawn;
    /// <summary>
    /// Counts frames while timeleft is above 6.5; the pack appears at 1 only, until restart clears
    /// it.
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
        // Fetched each frame; if no object has the tag, zpk stays as it was.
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
            // The label is blanked every frame of mode 0.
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
        // countb makes the wave step fire on the window's first frame only.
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
                    zpk.zom1();
                }
                if (count == 2)
                {
                    zpk.zom6();
                    zpk.zom9();
                    zpk.zom11();
                }
                if (count == 3)
                {
                    zpk.zom12();
                    zpk.zom3();
                    zpk.zom5();
                }
                if (count == 4)
                {
                    zpk.zom4();
                    zpk.zom7();
                    zpk.zom16();
                }
                Shader.WarmupAllShaders();
            }
        }
        // Counts 1 to 3 refill to 15. Count 4 first matches the 15 refill, then is overridden to
        // 40, and the last-zombie timer starts. Trace: 7 plus three gaps of 15 releases four
        // waves, and 40 more seconds take count to 5.
        if (timeleft < 0.0f && timeleft > -1.0f)
        {
            if (count < 5)
            {
                timeleft = 15.0f;
                countb = 0;
                timeoncount = 1;
            }
            if (count == 4)
            {
                timeleft = 40.0f;
                countb = 0;
                timeoncount = 1;
               ln.lastzombie();
                zpk.dontallow();
            }
            // No refill happens at count 5, so timeoncount 0 keeps playerdead from repeating over
            // the window.
            if (count == 5 && timeoncount == 1)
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
        // Win signal: COOL in place of the countdown until restart, and timer set to 10, which no
        // longer ends in a loss.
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
            // The local timer gains 10 seconds, and so does levelnew's.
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
    /// Back to the Start state. Timeleft 7 is above 6.5, so a fresh pack spawns on the next frame.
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
