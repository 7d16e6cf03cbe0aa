using UnityEngine;
using TMPro;

/// <summary>
/// Tutorial-style level: a fixed 5-wave sequence with an on-screen round timer, ending through
/// levelnew.
/// </summary>
public class levelbox : MonoBehaviour
{
	public float timeleft;
	public int timeoncount;
	public int count;
	public int countb;
	public zombiepack zpk;
	public GameObject FIGHT;
	public GameObject zombiepack;
	public Transform zombiespawn;
	public int zombiespawncount;
	public TextMeshProUGUI time1Text;
	public levelnew ln;
	public GameObject lpack;
	public GameObject slaybox;
	
	void Start() {
		timeleft = 7f;
	}
	
	
	void Update() {
		//---FINDERS---
		
		GameObject zmaker = GameObject.FindWithTag("zpack");
		if (zmaker!=null) { zpk = zmaker.GetComponent<zombiepack>(); }
		GameObject lvn = GameObject.FindWithTag("l1");
		if (lvn!=null) { ln = lvn.GetComponent<levelnew>(); }
		//-----
		
		timeleft -= Time.deltaTime;
		
		// The second test is implied by the first, so this fires for the first half second;
		// zombiespawncount limits the pack to one spawn.
		if (timeleft>6.5f && timeleft>5f) {
			zombiespawncount+=1;
			if (zombiespawncount==1) {
					Instantiate (zombiepack,zombiespawn.position,zombiespawn.rotation);
					ln.zombieleftstart();
					Shader.WarmupAllShaders();
				}
		}
		
		//---------
		
		if (timeoncount==0) {
			time1Text.text = string.Empty;
			if (timeleft<4.5f && timeleft>4) {
				
			FIGHT.SetActive(true);
			}
			if (timeleft<2 && timeleft>1f) {
			FIGHT.SetActive(false);
			}
		}
		if (timeoncount==1) {
		time1Text.text = string.Empty + timeleft.ToString("f0");
		}
		
		//DONT CHANGE BELOW else timing might stuff up
		//down here anything less than 1 second should be required to take you over the limit and have you lose
		if (timeleft<0.9f && timeleft>0.6f) {
			countb+=1;
			if (countb==1) {
				count += 1;
				if (count==1) {
				zpk.zom1();
					}
				if (count==2) {
				zpk.zom2();
					}
				if (count==3) {
				zpk.zom3();
					}
				if (count==4) {
				zpk.zom4();
						}
				if (count==5) {
				zpk.zom6();
					}
				Shader.WarmupAllShaders();
			}
		}
		//this part is to test the buzzer and the game over
		if (timeleft<0f && timeleft>-1) {
			if (count<5) {
					timeleft = 10f;
					countb = 0;
					timeoncount=1;
				}
			if (count==5) {
					timeleft = 20f;
					countb = 0;
					timeoncount=1;
					ln.lastzombie();
					zpk.dontallow();
				}
			if (count==6 && timeoncount==1) {
					ln.playerdead();
					timeoncount=0;
				}
		
		}
		
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "poff") {
			restart();
		}
			
		// Touching "just" resets the clock to 10 s and hides the timer text behind "COOL" until
		// restart; with the countdown off, the clock no longer ends in a loss.
		if (other.tag == "just") {
			timeleft = 10f;
			timeoncount=2;
			time1Text.text = "COOL"; 
			zpk.offs();
			slaybox.SetActive(false);
		}
		
		if (other.tag == "time") {
			
			timeleft += 10f;
			ln.addtime();
			zpk.coffinstop();
		}
		
		if (other.tag == "reaps") {
			zpk.offs();
		}
		
	}
	
	public void restart() {
		zpk.selfdestruct();
		timeoncount=0;
		time1Text.text = string.Empty;
		timeleft = 7f;
		count = 0;
		countb = 0;
		zombiespawncount = 0;
		lpack.SetActive(false);
	}
}
