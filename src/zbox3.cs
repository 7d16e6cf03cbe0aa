/*
 * Fires Animator triggers for one object: Start caches the Animator, a "hitbox"-tagged collider
 * entering the trigger calls lhit1, and the public methods each set one named trigger once Start
 * has run.
 */
using UnityEngine;

public class zbox3 : MonoBehaviour {

    public int testcount;

    private Animator anim;
    private int lefthitHash = Animator.StringToHash("lefthit");
    private int standHash = Animator.StringToHash("stand");
    private int deadHash = Animator.StringToHash("dead");
    private int sleepHash = Animator.StringToHash("sleep");
    private int restartHash = Animator.StringToHash("restart");
    private int knockoutHash = Animator.StringToHash("knockout");
    /// <summary>
    /// Along with box3, this is one of the two names that the wave-style box classes lack.
    /// </summary>
    private int dead2Hash = Animator.StringToHash("dead2");
    private int box3Hash = Animator.StringToHash("box3");

    void Start () {
        anim = GetComponent<Animator>();
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "hitbox")
        {
            // A tag match is exact, and a pending trigger is not stacked by repeated hits.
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

    public void death2()
    {
        anim.SetTrigger(dead2Hash);
    }

    public void restart1()
    {
        testcount = 1;
        anim.SetTrigger(restartHash);
        // testcount always ends at 2.
        testcount = 2;
    }

    public void smash()
    {
        anim.SetTrigger(knockoutHash);
    }

    public void start2()
    {
        // Fires the trigger hashed from "box3", which is unique to this class.
        anim.SetTrigger(box3Hash);
    }
}
