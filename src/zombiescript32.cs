/*
 * Reacts to tagged trigger contacts on one zombie that uses zbox12. Fist and wave hits go through
 * deathcheck, which accepts at most one hit per second, and the third accepted hit or a special
 * move records the death. Update re-fetches zbx and ln every frame and runs two countdowns:
 * timeleft fires start2 once and later hides the zombie, and jumptimeleft ends the hit cooldown.
 * DEATHcount lets kill effects run only on the first death.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Purchasing;
 
public class zombiescript32 : MonoBehaviour {
    public zbox12 zbx;
    public levelcheck ln;

    public int count;
    public int DEATHcount;
    public float timeleft;
    public GameObject zombie;
    public int jumpcount; 
    public float jumptimeleft; 
    public int introcount; 
 
    public GameObject weak;
    public GameObject good;
     
    private Animator anim;
    private int attackHash = Animator.StringToHash("attack");
    private int hitHash = Animator.StringToHash("hit");
    private int deadHash = Animator.StringToHash("dead");
    private int knockoutHash = Animator.StringToHash("knockout");
    private int waveattackHash = Animator.StringToHash("waveattack");
    private int wavehitHash = Animator.StringToHash("wavehit");
    private int wavedeadHash = Animator.StringToHash("wavedead");
     
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator> ();
    }
 
    // Update is called once per frame
    void Update () {
    
        // Searched every frame, so if no object has the tag, the earlier reference stays in place.
        GameObject obj = GameObject.FindWithTag("zombox12");
        if( obj != null )
        {
            zbx = obj.GetComponent<zbox12>();
        }
        
        GameObject obj1 = GameObject.FindWithTag("lc");
        if( obj1 != null )
        {
            ln = obj1.GetComponent<levelcheck>();
        }
        
        timeleft -= Time.deltaTime;
        jumptimeleft -= Time.deltaTime;

        // Only the first frame with timeleft between 0 and -1 calls start2. introcount blocks a
        // repeat when a death resets timeleft and the countdown passes this window again.
        if (timeleft < 0 && timeleft > -1)
        {

          introcount ++;

          if (introcount == 1)
          {
            zbx.start2();
          }

        }

        // Death sets timeleft to 5 and a knockout sets it to 8, so the hide comes about 3 or 6
        // seconds later.
        if (timeleft < 2 && timeleft >1)
        {
            zombie.SetActive(false);
        }
        
 
    }

    void OnTriggerEnter(Collider other)
    {
        
        // Only the first 2ndwave contact starts the wave attack, while jumpbox below starts it on
        // every contact.
        if (other.tag == "2ndwave")
        {
          jumpcount++;

          if (jumpcount == 1)
          {
             anim.SetTrigger(waveattackHash);
              zbx.wave2attack(); 
         }

        }

        if (other.tag == "jumpbox")
        {
             anim.SetTrigger(waveattackHash);
              zbx.wave2attack(); 
         }       


         if (other.tag == "leftfist")
        {
            deathcheck();

        }

        if (other.tag == "lfastfist")
        {
            deathcheck();

        }

        if (other.tag == "rightfist")
        {
            deathcheck();

        }

        if (other.tag == "rfastfist")
        {
            deathcheck();

        }

        if (other.tag == "pushwave")
        {
            deathcheck();

        }
        
        if (other.tag == "maxfist")
        {
            // The +2 lifts count to 3 only if deathcheck accepts the hit. Inside the 1-second
            // window the hit is ignored, yet count still grows; good and slayed run only on the
            // first kill (DEATHcount 1) by an accepted hit.
            count += 2;
            if (jumptimeleft < 0)
            {
                deathcheck();
                if (DEATHcount == 1)
                {
                    good.SetActive (true);
                    weak.SetActive (false);
                    ln.slayed();
                }
            }

        }

        // The mightywave and uppercut branches skip the jumptimeleft cooldown and kill at once,
        // whatever count is.
        if (other.tag == "mightywave")
        {
            DEATHcount ++;
            if (DEATHcount == 1)
            {
               anim.SetTrigger(wavedeadHash);
              zbx.wave2flop();
                timeleft = 5;
                ln.deathcheck();
                ln.slayed();
            }
        }

         // A knockout uses smash instead of wave2flop and never calls slayed.
         if (other.tag == "uppercut")
        {
            DEATHcount ++;
            if (DEATHcount == 1)
            {
                anim.SetTrigger(knockoutHash);
                zbx.smash();
                timeleft = 8;
                ln.deathcheck();

            }
        }

        if (other.tag == "uppercutleft")
        {
            DEATHcount ++;
            if (DEATHcount == 1)
            {
                anim.SetTrigger(knockoutHash);
                zbx.smash();
                timeleft = 8;
                ln.deathcheck();
            }
        }        

    }

    public void deathcheck()
    {

      // Hits that land while jumptimeleft is still positive change nothing. An accepted hit resets
      // it to 1, so accepted hits come at least about a second apart.
      if (jumptimeleft < 0)
      {

        count ++;
        jumptimeleft = 1;
        // Accepted hits 1 and 2 play wavehit, call wave2flop and show weak. Hit 3 raises
        // DEATHcount to 1, plays wavedead, starts the 5-second countdown and tells levelcheck.
        if (count < 3)
        {
          anim.SetTrigger(wavehitHash);
              zbx.wave2flop();
            weak.SetActive (true);
        }
        if (count > 2)
        {
            DEATHcount ++;
            if (DEATHcount == 1)
            {
               anim.SetTrigger(wavedeadHash);
              zbx.wave2flop();
                timeleft = 5;
                ln.deathcheck();
            }
        } 

      } 

    }
}
