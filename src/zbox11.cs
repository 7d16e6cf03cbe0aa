/*
 * Drives the Animator on this GameObject only by setting trigger parameters, so the Animator
 * Controller's transitions decide what plays and when. Each parameter name is hashed once per
 * instance into the int id that SetTrigger takes. The one input handled here is a collider tagged
 * "hitbox" entering this object's trigger, which fires "lefthit". Start must run before any
 * trigger method, because each one uses the Animator that Start fetches.
 */
using UnityEngine;

public class zbox11 : MonoBehaviour
{
    
    /// <summary>
    /// Null until Start runs, and still null if the GameObject has no Animator; any trigger method
    /// then throws NullReferenceException.
    /// </summary>
    private Animator anim;
    public int testcount;
    /// <summary>
    /// Hashing here lets every SetTrigger call pass an int instead of hashing the name string on
    /// each call.
    /// </summary>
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
    private readonly int box11Hash = Animator.StringToHash("box11");
    private readonly int wave2deadHash = Animator.StringToHash("wave2dead");
    private readonly int wave2dead2Hash = Animator.StringToHash("wave2dead2");
    private readonly int knockout2Hash = Animator.StringToHash("knockout2");


    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    { 
        // Plain string equality with the tag, so other colliders entering the trigger do nothing.
        if (other.tag == "hitbox")
        {
            lhit1();
        }
    }
    public void lhit1()
    {
        // A set trigger stays set until a transition uses it, so several hits before that
        // transition count as one.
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
        // testcount is 1 only while SetTrigger runs and reads 2 once this returns.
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
        // Fires the trigger named "box11", the one parameter name here that is specific to this
        // class.
        anim.SetTrigger(box11Hash);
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
