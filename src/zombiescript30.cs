/*
 * Reacts to tagged trigger contacts on one zombie. Fist and wave hits raise count, and a third hit
 * or a special move records the death. Each path plays an animation, notifies the levelcheck and
 * sets timeleft. Update re-fetches zbx and ln each frame and counts timeleft down, hiding the
 * zombie object while it is between 2 and 1. DEATHcount lets kill effects run only on the first
 * death.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Purchasing;
 
public class zombiescript30 : MonoBehaviour {
    public zbox10 zbx;
    public levelcheck ln;

    public int count;
    public int DEATHcount;
    public float timeleft;
    public GameObject zombie;
 
    public GameObject weak;
    public GameObject good;
     
    private Animator anim;
    private int attackHash = Animator.StringToHash("attack");
    private int hitHash = Animator.StringToHash("hit");
    private int deadHash = Animator.StringToHash("dead");
    private int knockoutHash = Animator.StringToHash("knockout");
     
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator> ();
    }
 
    // Update is called once per frame
    void Update () {
    
        // Searched every frame, so if no object has the tag, the earlier reference stays in place.
        GameObject obj = GameObject.FindWithTag("zombox10");
        if( obj != null )
        {
            zbx = obj.GetComponent<zbox10>();
        }
        
        GameObject obj1 = GameObject.FindWithTag("lc");
        if( obj1 != null )
        {
            ln = obj1.GetComponent<levelcheck>();
        }
        
        timeleft -= Time.deltaTime;
        // Death sets timeleft to 5 and a knockout sets it to 8, so the hide comes about 3 or 6
        // seconds later.
        if (timeleft < 2 && timeleft >1)
        {
            zombie.SetActive(false);
        }
        
 
    }

    void OnTriggerEnter(Collider other)
    {
        
        if (other.tag == "boxerbase")
        {
            anim.SetTrigger(attackHash);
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
        
        // From a fresh zombie, count 0 becomes 2 and deathcheck lifts it to 3, which records the
        // first death. This block then adds zbx.death, swaps weak for good and calls slayed.
        if (other.tag == "maxfist")
        {
            count += 2;
            deathcheck();
            if (DEATHcount == 1)
            {
                zbx.death();
                good.SetActive (true);
                weak.SetActive (false);
                ln.slayed();
            }

        }

        if (other.tag == "mightywave")
        {
            DEATHcount ++;
            if (DEATHcount == 1)
            {
                count += 2;
                zbx.death();
                ln.slayed();
                anim.SetTrigger(deadHash);
                timeleft = 5;
                ln.deathcheck();
            }
        }

         // A knockout uses smash instead of death and never calls slayed.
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
        count ++;
        if (count < 3)
        {
            anim.SetTrigger(hitHash);
            weak.SetActive (true);
        }
        if (count > 2)
        {
            DEATHcount ++;
            if (DEATHcount == 1)
            {
                anim.SetTrigger(deadHash);
                timeleft = 5;
                ln.deathcheck();
            }
        }  

    }
}
