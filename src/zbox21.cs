/*
 * Requests animations from this GameObject's Animator through two parallel groups of trigger
 * methods: one group sets the wave2-named parameters and the other sets their wave3-named
 * counterparts. Every name is hashed once per instance into the int id that SetTrigger takes. A
 * collider tagged "hitbox" entering this object's trigger collider fires "lefthit". Both groups
 * use the Animator that Start fetches, so Start must run before any of them. The controller's
 * transitions decide which trigger takes effect and when.
 */
using UnityEngine;

public class zbox21: MonoBehaviour
{
   
    private Animator anim;
    public int testcount;
    private readonly int lefthitHash = Animator.StringToHash("lefthit");
    private readonly int standHash = Animator.StringToHash("stand");
    private readonly int deadHash = Animator.StringToHash("dead");
    private readonly int sleepHash = Animator.StringToHash("sleep");
    private readonly int restartHash = Animator.StringToHash("restart");
    private readonly int knockoutHash = Animator.StringToHash("knockout");
    private readonly int stand1aHash = Animator.StringToHash("stand1a");
    private readonly int wave2Hash = Animator.StringToHash("wave2");
    private readonly int wave2walkHash = Animator.StringToHash("wave2walk");
    private readonly int wave2hitHash = Animator.StringToHash("wave2hit");
    private readonly int dominoHash = Animator.StringToHash("domino");
    /// <summary>
    /// The field is named for "box11" and hashes that name, so start2 sets "box11", not "box21".
    /// </summary>
    private readonly int box11Hash = Animator.StringToHash("box11");
    private readonly int stand1bHash = Animator.StringToHash("stand1b");
    private readonly int wave3Hash = Animator.StringToHash("wave3");
     private readonly int wave3walkHash = Animator.StringToHash("wave3walk");
    private readonly int wave3hitHash = Animator.StringToHash("wave3hit");
    private readonly int domino2Hash = Animator.StringToHash("domino2");
    /// <summary>
    /// Used only by start3, which sets the trigger named after this class.
    /// </summary>
    private readonly int box21Hash = Animator.StringToHash("box21");
    private readonly int wave3deadHash = Animator.StringToHash("wave3dead");
    private readonly int wave3dead2Hash = Animator.StringToHash("wave3dead2");
    private readonly int knockout2Hash = Animator.StringToHash("knockout2");
    // Start is called before the first frame update
    void Start()
    {
        // If the GameObject has no Animator, anim stays null and every method in both groups
        // throws.
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    { 
        // Exact match on "hitbox"; colliders with any other tag leave the Animator untouched.
        if (other.tag == "hitbox")
        {
            lhit1();
        }
    }

    public void lhit1()
    {
        // Hits arriving before a transition consumes "lefthit" leave it set once, so they do not
        // stack.
        anim.SetTrigger(lefthitHash);

    }
    public void stop()
    {
        anim.SetTrigger(standHash);
    }
    public void death()
    {
        anim.SetTrigger(deadHash);
    }
    public void restart1()
    {
        testcount = 1;
        anim.SetTrigger(restartHash);
        // After the call testcount reads 2; it is 1 only while SetTrigger runs.
        testcount = 2;
    }
    public void smash()
    {
        anim.SetTrigger(knockoutHash);
    }
    public void crowdstand()
    {
        anim.SetTrigger(stand1aHash);
    }
    public void wave2attack()
    {
        anim.SetTrigger(wave2Hash);
    }
    public void wave2flop()
    {
        anim.SetTrigger(wave2hitHash);
    }
    public void wave2walkback()
    {
        anim.SetTrigger(wave2walkHash);
    }
    public void dom()
    {
        anim.SetTrigger(dominoHash);
    }
    public void start2()
    {
        // Sets "box11" through box11Hash; start3 is the method that sets "box21".
        anim.SetTrigger(box11Hash);
    }


    public void crowdstand2()
    {
         // crowdstand2 through start3 match crowdstand through start2 one for one, but set the
         // stand1b, wave3 and domino2 triggers and "box21".
         anim.SetTrigger(stand1bHash);
    }
    public void wave3attack()
    {
        anim.SetTrigger(wave3Hash);
    }
    public void wave3flop()
    {
        anim.SetTrigger(wave3hitHash);
    }
    public void wave3walkback()
    {
        anim.SetTrigger(wave3walkHash);
    }
    public void dom2()
    {
        anim.SetTrigger(domino2Hash);
    }
    public void start3()
    {
        // Sets "box21", the only trigger in this class named after the class itself.
        anim.SetTrigger(box21Hash);
    }
    public void wave3death()
    {
        anim.SetTrigger(wave3deadHash);
    }
    public void wave3death2()
    {
        anim.SetTrigger(wave3dead2Hash);
    }
    public void smash2()
    {
        // Only the knockout2 trigger is shared by both groups, since no wave3-specific knockout is
        // hashed here.
        anim.SetTrigger(knockout2Hash);
    }

}
