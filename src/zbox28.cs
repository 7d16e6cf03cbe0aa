/*
 * Converts method calls and one collision case into Animator triggers. Start fetches the Animator
 * from the same GameObject. Any collider tagged "hitbox" that enters the trigger volume fires the
 * left-hit trigger. Each public method sets a single trigger when another script calls it. Clip
 * choice and timing are left to the controller's transitions, and anim must have been set by Start
 * before any call.
 */
using UnityEngine;

public class zbox28 : MonoBehaviour {

    public int testcount;

    private Animator anim;
    /// <summary>
    /// Precomputed ids spare SetTrigger a string hash on each call. The strings must equal the
    /// controller's trigger parameter names.
    /// </summary>
    private int lefthitHash = Animator.StringToHash("lefthit");
    private int standHash = Animator.StringToHash("stand");
    private int deadHash = Animator.StringToHash("dead");
    private int sleepHash = Animator.StringToHash("sleep");
    private int restartHash = Animator.StringToHash("restart");
    private int knockoutHash = Animator.StringToHash("knockout");
    private int stand1aHash = Animator.StringToHash("stand1a");
    private int wave2Hash = Animator.StringToHash("wave2");
    private int wave2hitHash = Animator.StringToHash("wave2hit");
    private int dominoHash = Animator.StringToHash("domino");
    /// <summary>
    /// This name is used only by this class, through start3.
    /// </summary>
    private int box28Hash = Animator.StringToHash("box28");
    private int stand1bHash = Animator.StringToHash("stand1b");
    private int wave3Hash = Animator.StringToHash("wave3");
    private int wave3hitHash = Animator.StringToHash("wave3hit");
    private int domino2Hash = Animator.StringToHash("domino2");
    private int wave3deadHash = Animator.StringToHash("wave3dead");
    private int wave3dead2Hash = Animator.StringToHash("wave3dead2");
    private int knockout2Hash = Animator.StringToHash("knockout2");

    void Start () {
        // Only this GameObject is searched for the Animator.
        anim = GetComponent<Animator>();
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Only the exact tag "hitbox" matches. A pending trigger is not stacked, so several hits
        // before a transition act as one.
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
        // The 1 never survives the call; testcount is 2 when restart1 returns.
        testcount = 1;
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
    }

    public void dom()
    {
        anim.SetTrigger(dominoHash);
    }

    public void crowdstand2()
    {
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

    public void dom2()
    {
        anim.SetTrigger(domino2Hash);
    }

    public void start3()
    {
        // Sets the trigger named "box28" rather than one shared by every box.
        anim.SetTrigger(box28Hash);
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
        anim.SetTrigger(knockout2Hash);
    }
}
