/*
 * Sets trigger parameters on this GameObject's Animator so that its controller transitions to the
 * matching states. Each name is hashed once per instance, and each public method sets one trigger.
 * A collider tagged "hitbox" entering this object's trigger fires "lefthit". testcount is written
 * only by restart1, which leaves it at 2, and by wave2flop, which sets it to 20. Start must have
 * run first, since every method uses anim.
 */
using UnityEngine;

public class zbox16: MonoBehaviour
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
    private readonly int wave2hitHash = Animator.StringToHash("wave2hit");
    private readonly int dominoHash = Animator.StringToHash("domino");
    private readonly int box16Hash = Animator.StringToHash("box16");
    private readonly int wave2deadHash = Animator.StringToHash("wave2dead");
    private readonly int wave2dead2Hash = Animator.StringToHash("wave2dead2");
    private readonly int knockout2Hash = Animator.StringToHash("knockout2");
    // Start is called before the first frame update
    void Start()
    {
        // Without an Animator on the GameObject, anim stays null and every trigger method throws
        // NullReferenceException.
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    { 
        // Exact tag match: colliders with any other tag leave the animation untouched.
        if (other.tag == "hitbox")
        {
            lhit1();
        }
    }
    public void lhit1()
    {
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
        // After the call testcount reads 2; the 1 set just before lasts only during SetTrigger.
        anim.SetTrigger(restartHash);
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
        // testcount keeps 20 until restart1 sets it back to 2.
        testcount = 20;
    }
    public void dom()
    {
        anim.SetTrigger(dominoHash);
    }
    public void start2()
    {
        // Sets the "box16" trigger.
        anim.SetTrigger(box16Hash);
    }
    public void wave2death()
    {
        anim.SetTrigger(wave2deadHash);
    }
    public void wave2death2()
    {
        anim.SetTrigger(wave2dead2Hash);
    }
    public void smash2()
    {
        anim.SetTrigger(knockout2Hash);
    }

}
