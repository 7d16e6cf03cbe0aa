/*
 * Runs a three-wave zombie level on a single clock. It spawns a zombie pack at the start, shows
 * the FIGHT banner in the intro, and makes two zombies each time the clock enters 0.9–0.6 s. When
 * the clock runs out it is reloaded for the next wave, or the level ends in a loss. Trigger
 * contacts restart, reset or extend the clock.
 */
using UnityEngine;
using TMPro;

public class levelbox2 : MonoBehaviour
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
		
		// In effect true while the clock is above 6.5 s. zombiespawncount limits it to one pack
		// per restart.
		if (timeleft>6.5f && timeleft>5f) {
			zombiespawncount+=1;
			if (zombiespawncount==1) {
					Instantiate (zombiepack,zombiespawn.position,zombiespawn.rotation);
					ln.zombieleftstart();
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
				count += 1; //hits count
				if (count==1) {
				zpk.zom1(); //makes zombies
					zpk.zom2(); //makes zombies
					}
				if (count==2) {
				zpk.zom3();
					zpk.zom4();
					}
				if (count==3) {
				zpk.zom5();
					zpk.zom6();
					}
				Shader.WarmupAllShaders();
			}
		
				
		}
		//this part is to test the buzzer and the new waves
		if (timeleft<0f && timeleft>-1) {
			// For count 1 or 2 the clock is reloaded with 12 s. At count 3 both blocks run and the
			// later one leaves 20 s for the last zombies. When those 20 s run out, the wave band
			// raises count to 4 without spawning, and the next expiry calls playerdead.
			if (count<4) {
					timeleft = 12f;
					countb = 0;
					timeoncount=1;
				}
			if (count==3) {
					timeleft = 20f;
					countb = 0;
					timeoncount=1;
					ln.lastzombie();
					zpk.dontallow();
				}
			if (count==4 && timeoncount==1) {
				
					ln.playerdead();
					timeoncount=0;
					
				}
		
		}
		
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "poff") {
			restart();
			
		}
			
		// The clock is set to 10 s and the text shows COOL. Neither display branch writes the text
		// while timeoncount is 2.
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
	
	/// <summary>
	/// Clears count and the guards so the next pass spawns a new pack and replays the 7 s intro.
	/// </summary>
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
