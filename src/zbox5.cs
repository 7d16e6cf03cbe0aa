/*
 * Plays reactions on the Animator of the same GameObject by firing its triggers: a trigger contact
 * with a collider tagged "hitbox" fires lefthit, and public methods fire stand, dead, restart and
 * knockout for other scripts to call.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class zbox5 : MonoBehaviour {

	public int testcount;

    Animator anim;
    /// <summary>
    /// Each trigger name is hashed once per instance, so every SetTrigger call passes an int
    /// instead of a string.
    /// </summary>
    int lefthitHash = Animator.StringToHash("lefthit");
    int standHash = Animator.StringToHash("stand");
    int deadHash = Animator.StringToHash("dead");
    int sleepHash = Animator.StringToHash("sleep");
    int restartHash = Animator.StringToHash("restart");
    int knockoutHash = Animator.StringToHash("knockout");

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag != "hitbox") return;
        lhit1();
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
        anim.SetTrigger(restartHash);
        testcount = 2;
    }

    public void smash()
    {
        anim.SetTrigger(knockoutHash);
    }

}
