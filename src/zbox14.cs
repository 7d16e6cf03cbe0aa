/*
 * Requests animation changes from the Animator on this GameObject by setting triggers, one trigger
 * per public method. Parameter names are hashed into int ids once per instance so calls pass ints
 * rather than strings. When a collider tagged "hitbox" enters this object's trigger, lhit1 fires
 * "lefthit". Because every method uses the Animator that Start looks up, none of them can run
 * before Start.
 */
using UnityEngine;

public class zbox14 : MonoBehaviour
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
    private readonly int box14Hash = Animator.StringToHash("box14");
    private readonly int wave2deadHash = Animator.StringToHash("wave2dead");
    private readonly int wave2dead2Hash = Animator.StringToHash("wave2dead2");
    private readonly int knockout2Hash = Animator.StringToHash("knockout2");
    // Start is called before the first frame update
    void Start()
    {
        // Leaves anim null when no Animator is attached; every SetTrigger call below would then
        // throw NullReferenceException.
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    { 
        // The comparison is an exact string match, so only colliders tagged "hitbox" start the hit
        // animation.
        if (other.tag == "hitbox")
        {
            lhit1();
        }
    }
    public void lhit1()
    {
        // A trigger stays set until a transition uses it, so hits arriving before that transition
        // merge into one.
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
        // Once this returns testcount reads 2; it is 1 only while SetTrigger runs.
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
    public void start2()
    {
        // Sets the "box14" trigger.
        anim.SetTrigger(box14Hash);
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
