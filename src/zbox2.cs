/*
 * Exposes six triggers of this GameObject's Animator as public methods, with names hashed to int
 * ids once per instance. A collider tagged "hitbox" entering this object's trigger fires
 * "lefthit". Start must run first, since each method uses the Animator it fetches.
 */
using UnityEngine;

public class zbox2 : MonoBehaviour
{
    private Animator anim;
    public int testcount;
    private readonly int lefthitHash = Animator.StringToHash("lefthit");
    private readonly int standHash = Animator.StringToHash("stand");
    private readonly int deadHash = Animator.StringToHash("dead");
    private readonly int sleepHash = Animator.StringToHash("sleep");
    private readonly int restartHash = Animator.StringToHash("restart");
    private readonly int knockoutHash = Animator.StringToHash("knockout");
    private readonly int box2Hash = Animator.StringToHash("box2");
    // Start is called before the first frame update
    void Start()
    {
        // Stays null without an Animator component, and each trigger method would then throw.
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    { 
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
        // testcount is 1 while SetTrigger runs and reads 2 after this returns.
        anim.SetTrigger(restartHash);
        testcount = 2;
    }
    public void smash()
    {
        anim.SetTrigger(knockoutHash);
    }

    public void start2()
    {
        // Sets the "box2" trigger.
        anim.SetTrigger(box2Hash);
    }

}
