/*
 * Counts hits on one zombie from tagged trigger colliders and plays its attack, hit, knockout or
 * death animation. Five tags only call deathcheck, which kills on the third hit, while maxfist,
 * mightywave and the uppercut tags take shorter paths. DEATHcount lets only the first kill call
 * zbx and ln.
 */
using UnityEngine;

public class zombiescript29 : MonoBehaviour {
 public zbox9 zbx;
 public levelcheck ln;
 public int count = 0;
 /// <summary>
 /// Every kill path raises this and acts only when it reaches exactly 1, so a second kill does
 /// nothing.
 /// </summary>
 public int DEATHcount = 0;
 /// <summary>
 /// Set to 5 on death or 8 on knockout. Update hides zombie while the value falls from 2 to 1,
 /// about 3 or 6 seconds later.
 /// </summary>
 public float timeleft = 0;
 public GameObject zombie;
 public GameObject weak;
 public GameObject good;

 private Animator anim;
 private int attackHash = Animator.StringToHash("attack");
 private int hitHash = Animator.StringToHash("hit");
 private int deadHash = Animator.StringToHash("dead");
 private int knockoutHash = Animator.StringToHash("knockout");

 void Start () {
     anim = GetComponent<Animator>();
 }

 void Update () {
 GameObject zbxObject = GameObject.FindWithTag("zombox9");
 if(zbxObject != null) {zbx = zbxObject.GetComponent<zbox9>();}

 GameObject lcObject = GameObject.FindWithTag("lc");
 if(lcObject != null) {ln = lcObject.GetComponent<levelcheck>();}

 timeleft -= Time.deltaTime;
 if (timeleft < 2f && timeleft > 1f) {zombie.SetActive (false);}
 }

void OnTriggerEnter(Collider other) {
 if (other.tag == "boxerbase") {anim.SetTrigger(attackHash);
   }
 if (other.tag == "leftfist") {deathcheck();}
 if (other.tag == "lfastfist") {deathcheck();}
 if (other.tag == "rightfist") {deathcheck();}
 if (other.tag == "rfastfist") {deathcheck();}
 if (other.tag == "pushwave") {deathcheck();}

 // 2 plus deathcheck's 1 reaches 3, so one maxfist kills; the calls after it run only on the first kill (DEATHcount 1).
 if (other.tag == "maxfist") {count += 2; deathcheck(); if(DEATHcount == 1){zbx.death(); good.SetActive (true); weak.SetActive (false);ln.slayed();}}
 if (other.tag == "mightywave") {DEATHcount++; if(DEATHcount == 1){count += 2; zbx.death();ln.slayed(); anim.SetTrigger(deadHash); timeleft = 5f; ln.deathcheck();}}
 // A knockout also raises DEATHcount. It uses the longer 8-second timer and calls zbx.smash
 // instead of zbx.death.
 if (other.tag == "uppercut") {DEATHcount++; if(DEATHcount == 1){anim.SetTrigger(knockoutHash); zbx.smash(); timeleft = 8f; ln.deathcheck();}}
 if (other.tag == "uppercutleft") {DEATHcount++; if(DEATHcount == 1){anim.SetTrigger(knockoutHash); zbx.smash(); timeleft = 8f; ln.deathcheck();}}
 }

 public void deathcheck () {
 count += 1;
 if (count < 3) {anim.SetTrigger(hitHash);  weak.SetActive (true);}
 if (count > 2) {DEATHcount++; if(DEATHcount == 1){anim.SetTrigger(deadHash);  timeleft = 5f; ln.deathcheck();}}
 }
}
