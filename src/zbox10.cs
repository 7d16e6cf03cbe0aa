/*
 * Sets named Animator triggers for this boxer. A trigger contact tagged "hitbox" plays the
 * left-hit reaction, and public methods fire the stand, dead, restart and knockout triggers.
 * Unlike zbox, it has no "box1" start method.
 */
using UnityEngine;

public class zbox10 : MonoBehaviour
{
public int testcount;
    Animator anim;
     
     int lefthitHash = Animator.StringToHash("lefthit");
    int standHash = Animator.StringToHash("stand");
    int deadHash = Animator.StringToHash("dead");
    int sleepHash = Animator.StringToHash("sleep");
    int restartHash = Animator.StringToHash("restart");
    int knockoutHash = Animator.StringToHash("knockout");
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
     public void restart1(){
		 // testcount is 1 only while SetTrigger runs and is 2 once restart1 returns.
		 testcount = 1;
        anim.SetTrigger(restartHash);
		testcount = 2;
    }

    /// <summary>
    /// smash fires the "knockout" trigger, the same one that zbox uses.
    /// </summary>
    public void smash(){
        anim.SetTrigger(knockoutHash);
    }

   
}
