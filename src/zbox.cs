/*
 * Sets named triggers on this object's Animator. A trigger collider entering with the "hitbox" tag
 * plays the left-hit reaction, and the public methods let other scripts make it stand, die,
 * restart, be knocked out or start its "box1" state.
 */
using UnityEngine;

public class zbox : MonoBehaviour
{
    Animator anim;
     
     int lefthitHash = Animator.StringToHash("lefthit");
    int standHash = Animator.StringToHash("stand");
    int deadHash = Animator.StringToHash("dead");
    int sleepHash = Animator.StringToHash("sleep");
    int restartHash = Animator.StringToHash("restart");
    int knockoutHash = Animator.StringToHash("knockout");
     int box1Hash = Animator.StringToHash("box1");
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
        // Only colliders tagged "hitbox" react; every other trigger contact is ignored.
        if(other.tag == "hitbox")
        {
            lhit1();
        }
    }

    public void lhit1(){
        anim.SetTrigger(lefthitHash);
    }

     public void stop(){
        anim.SetTrigger(standHash);
    }

     public void death(){
        anim.SetTrigger(deadHash);
    }
     /// <summary>
     /// restart1 uses the "restart" trigger, and smash uses "knockout".
     /// </summary>
     public void restart1(){
        anim.SetTrigger(restartHash);
    }

    public void smash(){
        anim.SetTrigger(knockoutHash);
    }

     public void start2()
     {
         anim.SetTrigger(box1Hash);
     } 



}
