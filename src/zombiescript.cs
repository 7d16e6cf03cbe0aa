/*
 * Runs one enemy's hit, attack and death logic from trigger contacts and per-frame timers.
 * OnTriggerEnter turns tagged contacts into pending power on the left (powercount) and right
 * (powercountright) side, and opens a short pending window through lfist or rfist. Update then
 * resolves that power once, inside the 0.8–0.9 band of hittypetimeleft, into littlehit, goodhit or
 * a knockout. Damage builds up in strikecount, which strikecheck maps onto the health bar; at 20
 * or more it becomes a single death report guarded by completedeadcount. zombienumber picks which
 * numbered zbox gets the forwarded calls: zbx to zbx10 for 1–10, the wave-two calls on zbx11 to
 * zbx20 for 11–20, and no zbox forward above 20.
 */
using UnityEngine;

/// <summary>
/// Several int fields act as once-only counters: code increments them and acts only when the result
/// equals 1, so repeated frames or contacts do nothing until a timer resets them to 0.
/// </summary>
public class zombiescript : MonoBehaviour {
	/// <summary>
	/// While this is non-negative, Update sets leftcount to 1, which lfist and rfist require before
	/// a punch counts. punchthrown, mightywave, pushwave and littlehit reopen it with 1.0 second.
	/// </summary>
	public float timeleft;
	/// <summary>
	/// Attack clock: it counts up only while detectedcount is 1, and strike1 fires once as it
	/// passes 0.1–1.0 seconds. A negative value delays the attack: -1.0 means about 1.1 seconds,
	/// -4.0 about 4.1.
	/// </summary>
	public float timeleft2;
	public float hittimeleft;
	/// <summary>
	/// Countdown that sequences a punch. Update acts on the bands 1.9–1.2 (start position), 0.9–0.8
	/// (resolve power), below 0 (clear power) and below -1 (reset minipunchcount). lfist and rfist
	/// set it to 1.0, below the start band, so a punch never reruns zombiestartpos.
	/// </summary>
	public float hittypetimeleft;
	/// <summary>
	/// Incremented on every frame inside the resolve band; only the frame where it reaches 1
	/// resolves power, so a band spanning several frames resolves once.
	/// </summary>
	public int hittypecount;
	/// <summary>
	/// Pending left power: 1–4 gives littlehit, 5–34 goodhit, 35 or more a knockout. A counted fist
	/// adds 1, nosebox or mightywave adds 5, uppercutleft adds 35; for example lfist 1 plus nosebox
	/// 5 is 6, a goodhit.
	/// </summary>
	public int powercount;
	/// <summary>
	/// Right-side counterpart with the same thresholds, fed by rfist, nosebox after a right fist,
	/// and uppercut. Both sides are tested in the same resolve frame, so power on both sides fires
	/// two reactions.
	/// </summary>
	public int powercountright;
	/// <summary>
	/// Set to 1 by the boxer base (numbers below 11), 2ndwave or zombiedeadbox; leaving the base
	/// sets 0, which freezes timeleft2 without resetting it.
	/// </summary>
	public int detectedcount;
	public int attackcount;
	public int leftcount;
	public int pushcount;
	public int zombieattackcount;
	/// <summary>
	/// Selects the zbox forwards and several ranges: 1–10, 11–20, and above 20 with no zbox calls;
	/// only numbers below 11 arm the attack from the boxer base.
	/// </summary>
	public int zombienumber;
	public int hitcount;
	/// <summary>
	/// Damage taken, with 20 as the death threshold in strikecheck. littlehit adds 7, goodhit 21,
	/// and each knockout path 20.
	/// </summary>
	public int strikecount;
	/// <summary>
	/// Resolved windows in the current punch chain; lfist, rfist and the resolve step stop at 4.
	/// Update sets it back to 0 once hittypetimeleft falls below -1.
	/// </summary>
	public int minipunchcount;
	/// <summary>
	/// Side of the last fist contact: 1 left, 2 right, and 0 once the window clears. nosebox uses
	/// it to pick the side that gets +5.
	/// </summary>
	public int boxertestcount;
	public zbox zbx;
	public zbox2 zbx2;
	public zbox3 zbx3;
	public zbox4 zbx4;
	public zbox5 zbx5;
	public zbox6 zbx6;
	public zbox7 zbx7;
	public zbox8 zbx8;
	public zbox9 zbx9;
	public zbox10 zbx10;
	public zbox11 zbx11;
	public zbox12 zbx12;
	public zbox13 zbx13;
	public zbox14 zbx14;
	public zbox15 zbx15;
	public zbox16 zbx16;
	public zbox17 zbx17;
	public zbox18 zbx18;
	public zbox19 zbx19;
	public zbox20 zbx20;
	public playerboxer pbr;
	public boxerupdown bud;
	public zombieswitches zsw;
	public zombiebar zmb;
	public level1 lv1;
	public gamecontroll gct;
	/// <summary>
	/// Set to 1 by strikecheck at death; with strikecount at 20 or more it starts the deadtimeleft
	/// countdown in Update.
	/// </summary>
	public int newdeadzombiecount;
	public float crowdtimeleft;
	public GameObject crowdbox;
	public int start2count;
	public int punchstopcount;
	public float punchstoptime;
	public GameObject bodyparts;
	public GameObject zombieguy;
	public float deadtimeleft;
	/// <summary>
	/// Left fist contacts since punchtimeleft last expired; only the first adds power, and each new
	/// contact restarts that timer.
	/// </summary>
	public int punchcount;
	public float punchtimeleft;
	public int punchcount2;
	public float punchtimeleft2;
	/// <summary>
	/// Set to 1 on the first death. After that OnTriggerEnter ignores every contact, and every
	/// report guard skips lv1.deadzombie and the gct kill call.
	/// </summary>
	public int completedeadcount;

	private Animator anim;
	/// <summary>
	/// Trigger hashes are computed once per instance, so SetTrigger takes an int instead of hashing
	/// a string on each call.
	/// </summary>
	private int attack1Hash = Animator.StringToHash("attack1");
	private int jabbed1Hash = Animator.StringToHash("jabbed1");
	private int jabbedleftHash = Animator.StringToHash("jabbedleft");
	private int jabbedrightHash = Animator.StringToHash("jabbedright");
	private int postattackHash = Animator.StringToHash("postattack");
	private int deadHash = Animator.StringToHash("dead");
	private int sleepHash = Animator.StringToHash("sleep");
	private int pushHash = Animator.StringToHash("push");
	private int tapleftHash = Animator.StringToHash("tapleft");
	private int taprightHash = Animator.StringToHash("tapright");
	private int knockoutHash = Animator.StringToHash("knockout");
	private int blockedHash = Animator.StringToHash("blocked");
	private int crowdHash = Animator.StringToHash("crowd");
	private int wave2Hash = Animator.StringToHash("wave2");
	private int wave2hitHash = Animator.StringToHash("wave2hit");
	private int walkHash = Animator.StringToHash("walk");
	private int dominoHash = Animator.StringToHash("domino");
	private int wave2deathHash = Animator.StringToHash("wave2death");
	private int wave2death2Hash = Animator.StringToHash("wave2death2");
	private int knockout2Hash = Animator.StringToHash("knockout2");
	private int getupHash = Animator.StringToHash("getup");
	
	void Start ()
	{
		anim =GetComponent<Animator>();
		// Starting at -1 makes the first resolved window bring this to 0. Starting hittypetimeleft
		// at 2.0 makes Update call zombiestartpos each frame from about 0.1 to 0.8 seconds after
		// start.
		minipunchcount = -1;
		hittypetimeleft = 2.0f;
	}

	void Update () {
		
		// References are looked up by tag every frame; when a tag has no object, the field keeps
		// its previous value.
		GameObject zbxObject = GameObject.FindWithTag("zombox");
		if (zbxObject!=null){
			zbx = zbxObject.GetComponent<zbox>();
		}
		GameObject zbxObject2 = GameObject.FindWithTag("zombox2");
		if (zbxObject2!=null){
			zbx2 = zbxObject2.GetComponent<zbox2>();
		}
		GameObject zbxObject3 = GameObject.FindWithTag("zombox3");
		if (zbxObject3!=null){
			zbx3 = zbxObject3.GetComponent<zbox3>();
		}
		GameObject zbxObject4 = GameObject.FindWithTag("zombox4");
		if (zbxObject4!=null){
			zbx4 = zbxObject4.GetComponent<zbox4>();
		}
		GameObject zbxObject5 = GameObject.FindWithTag("zombox5");
		if (zbxObject5!=null){
			zbx5 = zbxObject5.GetComponent<zbox5>();
		}
		GameObject zbxObject6 = GameObject.FindWithTag("zombox6");
		if (zbxObject6!=null){
			zbx6 = zbxObject6.GetComponent<zbox6>();
		}
		GameObject zbxObject7 = GameObject.FindWithTag("zombox7");
		if (zbxObject7!=null){
			zbx7 = zbxObject7.GetComponent<zbox7>();
		}
		GameObject zbxObject8 = GameObject.FindWithTag("zombox8");
		if (zbxObject8!=null){
			zbx8 = zbxObject8.GetComponent<zbox8>();
		}
		GameObject zbxObject9 = GameObject.FindWithTag("zombox9");
		if (zbxObject9!=null){
			zbx9 = zbxObject9.GetComponent<zbox9>();
		}
		GameObject zbxObject10 = GameObject.FindWithTag("zombox10");
		if (zbxObject10!=null){
			zbx10 = zbxObject10.GetComponent<zbox10>();
		}
		GameObject zbxObject11 = GameObject.FindWithTag("zombox11");
		if (zbxObject11!=null){
			zbx11 = zbxObject11.GetComponent<zbox11>();
		}
		GameObject zbxObject12 = GameObject.FindWithTag("zombox12");
		if (zbxObject12!=null){
			zbx12 = zbxObject12.GetComponent<zbox12>();
		}
		GameObject zbxObject13 = GameObject.FindWithTag("zombox13");
		if (zbxObject13!=null){
			zbx13 = zbxObject13.GetComponent<zbox13>();
		}
		GameObject zbxObject14 = GameObject.FindWithTag("zombox14");
		if (zbxObject14!=null){
			zbx14 = zbxObject14.GetComponent<zbox14>();
		}
		GameObject zbxObject15 = GameObject.FindWithTag("zombox15");
		if (zbxObject15!=null){
			zbx15 = zbxObject15.GetComponent<zbox15>();
		}
		GameObject zbxObject16 = GameObject.FindWithTag("zombox16");
		if (zbxObject16!=null){
			zbx16 = zbxObject16.GetComponent<zbox16>();
		}
		GameObject zbxObject17 = GameObject.FindWithTag("zombox17");
		if (zbxObject17!=null){
			zbx17 = zbxObject17.GetComponent<zbox17>();
		}
		GameObject zbxObject18 = GameObject.FindWithTag("zombox18");
		if (zbxObject18!=null){
			zbx18 = zbxObject18.GetComponent<zbox18>();
		}
		GameObject zbxObject19 = GameObject.FindWithTag("zombox19");
		if (zbxObject19!=null){
			zbx19 = zbxObject19.GetComponent<zbox19>();
		}
		GameObject zbxObject20 = GameObject.FindWithTag("zombox20");
		if (zbxObject20!=null){
			zbx20 = zbxObject20.GetComponent<zbox20>();
		}
		GameObject l1Object = GameObject.FindWithTag("l1");
		if (l1Object!=null){
			lv1 = l1Object.GetComponent<level1>();
		}
		GameObject boxerObject = GameObject.FindWithTag("boxer");
		if (boxerObject!=null){
			pbr = boxerObject.GetComponent<playerboxer>();
		}
		GameObject boxerudObject = GameObject.FindWithTag("boxerud");
		if (boxerudObject!=null){
			bud = boxerudObject.GetComponent<boxerupdown>();
		}
		GameObject zswObject = GameObject.FindWithTag("zswitch");
		if (zswObject!=null){
			zsw = zswObject.GetComponent<zombieswitches>();
		}
		GameObject zmbObject = GameObject.FindWithTag("zombiehealth");
		if (zmbObject!=null){
			zmb = zmbObject.GetComponent<zombiebar>();
				}
		GameObject gctObject = GameObject.FindWithTag("gcont");
		if (gctObject!=null){
			gct = gctObject.GetComponent<gamecontroll>();
		}
		lv1.zombiesalive();
		// Once dead, zombieguy is deactivated after deadtimeleft passes 3 seconds.
		if (newdeadzombiecount >= 1 && strikecount >= 20){
			deadtimeleft += Time.deltaTime;
			if (deadtimeleft > 3.0f){
				zombieguy.SetActive(false);
			}
		}	
		// This runs on every frame within the band, not once.
		if (hittypetimeleft < 1.9f && hittypetimeleft > 1.2f){
			zombiestartpos();
		}
		hittypetimeleft -= Time.deltaTime;
		// The resolve band comes about 0.1–0.2 seconds after a fist sets 1.0, so nose or uppercut
		// contacts in that gap add to the power before it is read.
		if (hittypetimeleft < 0.9f && hittypetimeleft > 0.8f){
			hittypecount = hittypecount + 1;
			if (hittypecount == 1){
				minipunchcount = minipunchcount + 1;
				// At most four resolutions per chain: values 0–3 after Start, 1–3 after a reset.
				if (minipunchcount < 4){
					// The sides are tested independently; for example powercount 3 and
					// powercountright 40 give a littlehit and then a knockout in the same frame.
					if (powercount < 5.0f && powercount > 0.0f){
						littlehit();
					}
				if (powercount >= 5.0f && powercount < 35.0f){
						goodhit();
					}
						if (powercountright < 5.0f && powercountright > 0.0f){
							littlehit();
						}
					if (powercountright >= 5.0f && powercountright < 35.0f){
						goodhit();
					}	
						if (powercountright >= 35.0f){
						if (zombienumber < 11){
							knockouter();
						}
						if (zombienumber >= 11){
							knockouter2();
						}
						// Adding 20 puts strikecount at or past the death threshold, so
						// strikecheck clears the health bar; the knockouter has recorded the kill.
						strikecount = strikecount + 20;
						strikecheck();
					}
					// If both sides reached 35, the knockout runs twice and strikecount rises by
					// 40; completedeadcount keeps the second pass from reporting again.
					if (powercount >= 35.0f){
						if (zombienumber < 11){
							knockouter();
						}
						if (zombienumber >= 11){
							knockouter2();
						}
						strikecount = strikecount + 20;
						strikecheck();
					}
				}
			}
		}
		// Once past the window, pending power, the once-per-window counter and the fist side are
		// cleared every frame, so power added with no open window, such as a lone uppercut, is
		// lost on the next Update.
		if (hittypetimeleft < 0.0f){
			powercount = 0;
			powercountright = 0;
			hittypecount = 0;
			boxertestcount = 0;
		}
		// Reached about one second after the window clears with no new counted punch, which ends
		// the chain.
		if (hittypetimeleft < -1.0f){
				minipunchcount = 0;
			}
		if (detectedcount == 1){
			timeleft2 += Time.deltaTime;
		}
		// attackcount lets strike1 fire only once per pass through this band.
		if (timeleft2 >= 0.1f && timeleft2 < 1.0f){
			attackcount = attackcount + 1;
				if (attackcount == 1){
					strike1();
				}
			}
		// After 30 seconds the attack re-arms. A living enemy restarts the clock at 0 and attacks
		// again 0.1 seconds later; a dead one keeps counting and never re-enters the band.
		if (timeleft2 > 30.0f){
			attackcount = 0;
			if (strikecount < 20){
				timeleft2 = 0.0f;
			}
		}
		timeleft -=Time.deltaTime;
		if (timeleft >= 0.0f){
			leftcount = 1;
		}
		if (timeleft < 0.0f){
			leftcount = 0;
			}
		// crowdbox is active only while crowdtimeleft is non-negative; because it only counts down
		// here, the box stays off after expiry until the field is raised again.
		crowdtimeleft -=Time.deltaTime;
		if (crowdtimeleft >= 0.0f){
			crowdbox.SetActive(true);
		}
		if (crowdtimeleft < 0.0f){
			crowdbox.SetActive(false);
		}
		// Expiry resets the per-fist counter, so the next contact of that fist counts again.
		punchtimeleft -=Time.deltaTime;
		if (punchtimeleft < 0.0f){
			punchcount = 0;
		}
		punchtimeleft2 -=Time.deltaTime;
		if (punchtimeleft2 < 0.0f){
			punchcount2 = 0;
		}
	}

	void OnTriggerExit(Collider other) 
	{
		// Exit only stops the attack clock; timeleft2 keeps its value.
		if (other.tag == "boxerbase"){
			detectedcount = 0;
		}
	}
	
	void OnTriggerEnter(Collider other) 
	{
		// A dead instance ignores every contact.
		if (completedeadcount == 0){
			if (other.tag == "startbox"){
				// Only numbers 1–4 and 6 forward start2 on this contact.
				if (zombienumber == 1){
					zbx.start2();
				}
					if (zombienumber == 2){
					zbx2.start2();
				}
					if (zombienumber == 3){
					zbx3.start2();
				}
					if (zombienumber == 4){
					zbx4.start2();
				}
					if (zombienumber == 6){
					zbx6.start2();
				}
			}
			if (other.tag == "getups"){
				anim.SetTrigger (getupHash);
			}
			// From zero, mightywave's 5 plus a fresh fist's 1 gives 6, a goodhit. pushwave adds no
			// power, so the same fist gives 1, a littlehit.
			if (other.tag == "mightywave"){
				lv1.slowmo();
				timeleft = 1.0f;
				leftcount = 1;
				powercount = powercount + 5;
				lfist();
			}
			if (other.tag == "pushwave"){
				lv1.slowmo2();
				timeleft = 1.0f;
				leftcount = 1;
				lfist();
			}
			// Slow fists hold the re-count window for 0.3 seconds, fast fists for 0.1; either way
			// a fist counts once per window.
			if (other.tag == "leftfist"){
				punchtimeleft = 0.3f;
				lfist ();
			}
			if (other.tag == "lfastfist"){
				punchtimeleft = 0.1f;
				lfist ();
			}
			if (other.tag == "rightfist"){
				punchtimeleft2 = 0.3f;
				rfist ();
			}
			if (other.tag == "rfastfist"){
				punchtimeleft2 = 0.1f;
				rfist ();
			}
				// Entering the base restarts the attack clock at 0, so strike1 fires about 0.1
				// seconds later.
				if (other.tag == "boxerbase" && zombienumber < 11){
					detectedcount = 1;
					timeleft2 = 0.0f;
			    }
			    if (other.tag == "zombieoff"){
				zombieguy.SetActive(false);
				}
			// The boxer's reaction side follows the number range: right for 1–5 and 11–20, left
			// for 6–10 and 21 up; zero or negative numbers play only the sound.
			if (other.tag == "boxerbody"){
				gct.bhitsounds();
				if (zombienumber >= 1 && zombienumber <= 5){
					pbr.rstrick1 ();
				}
				if (zombienumber >= 6 && zombienumber <= 10){
					pbr.lstrick1 ();
				}
				if (zombienumber >= 11 && zombienumber < 21){
					pbr.rstrick1 ();
				}
				if (zombienumber >= 21){
					pbr.lstrick1 ();
				}
			}
			// This opens the one-second punch window, for numbers below 11 only while
			// punchstopcount is 0.
			if (other.tag == "punchbox"){
				if (zombienumber < 11 && punchstopcount == 0){
					punchthrown();
				}
					if (zombienumber >= 11){
					punchthrown();
				}
			}
			if (other.tag == "punchoffbox"){
				punchstoptime = 1.0f;
			}
			// Adds 5 to the side of the last fist; after the window clears, boxertestcount is 0
			// and this adds nothing.
			if (other.tag == "nosebox"){
				if (boxertestcount == 1){
					powercount = powercount + 5;
				}
				if (boxertestcount == 2){
					powercountright = powercountright + 5;
				}
			}
			// Adds 35, enough for a knockout, but opens no window itself; it is read only if a
			// fist has set hittypetimeleft and the resolve band has not passed.
			if (other.tag == "uppercut"){
				powercountright = powercountright + 35;
			}
			if (other.tag == "uppercutleft"){
				powercount = powercount + 35;
			}
			if (other.tag == "crowdbox"){
				anim.SetTrigger (crowdHash);
			}
			// For living numbers 11–20 this also arms the attack clock at -4, so strike1 fires
			// about 4.1 seconds later.
			if (other.tag == "2ndwave" && strikecount < 20 && zombienumber >= 11 && zombienumber < 21){
				anim.SetTrigger (crowdHash);
				if (zombienumber == 11){
					zbx11.crowdstand ();
				}
				if (zombienumber == 12){
					zbx12.crowdstand ();
				}
				if (zombienumber == 13){
					zbx13.crowdstand ();
				}
				if (zombienumber == 14){
					zbx14.crowdstand ();
				}
				if (zombienumber == 15){
					zbx15.crowdstand ();
				}
				if (zombienumber == 16){
					zbx16.crowdstand ();
				}
				if (zombienumber == 17){
					zbx17.crowdstand ();
				}
				if (zombienumber == 18){
					zbx18.crowdstand ();
				}
				if (zombienumber == 19){
					zbx19.crowdstand ();
				}
				if (zombienumber == 20){
					zbx20.crowdstand ();
				}
					detectedcount = 1;
					timeleft2 = -4.0f;
			}
			// The domino trigger plays for any number from 11 up, including above 20, but the zbox
			// call and the delayed attack cover only 11–20.
			if (other.tag == "zombiedeadbox"){
				if (zombienumber >= 11){
					anim.SetTrigger (dominoHash);
				}
				if (zombienumber == 11){
					zbx11.dom ();
				}
				if (zombienumber == 12){
					zbx12.dom ();
				}
				if (zombienumber == 13){
					zbx13.dom ();
				}
				if (zombienumber == 14){
					zbx14.dom ();
				}
				if (zombienumber == 15){
					zbx15.dom ();
				}
				if (zombienumber == 16){
					zbx16.dom ();
				}
				if (zombienumber == 17){
					zbx17.dom ();
				}
				if (zombienumber == 18){
					zbx18.dom ();
				}
				if (zombienumber == 19){
					zbx19.dom ();
				}
				if (zombienumber == 20){
					zbx20.dom ();
				}
				if (zombienumber > 10 && zombienumber < 21){
						detectedcount = 1;
						timeleft2 = -4.0f;
						attackcount = 0;
				}
				}
			if (other.tag == "zombie"){
				return;
			}
				if (other.tag == "zombiearm"){
				return;
			}
			}	
		}

	/// <summary>
	/// Counts only while leftcount is 1 and the chain is under 4. The first contact in each
	/// punchtimeleft2 period adds 1 right power and restarts the resolve countdown at 1.0;
	/// boxertestcount is set even when the punch does not count.
	/// </summary>
	public void rfist (){
		boxertestcount = 2;
			if (leftcount == 1 && minipunchcount < 4){
				punchcount2 = punchcount2 + 1;
					if (punchcount2 == 1){
					hittypetimeleft = 1.0f;
					powercountright = powercountright + 1;
		}
	}
	}
	
	/// <summary>
	/// Left counterpart of rfist, using punchcount and punchtimeleft.
	/// </summary>
	public void lfist (){
		boxertestcount = 1;
			if (leftcount == 1 && minipunchcount < 4){
				punchcount = punchcount + 1;
					if (punchcount == 1){
					hittypetimeleft = 1.0f;
					powercount = powercount + 1;
				}
			}
		}
	
	/// <summary>
	/// Light-hit reaction only; the damage is counted in littlehit.
	/// </summary>
	public void smallleft(){
		anim.SetTrigger (tapleftHash);
		zsw.weak ();
		gct.punched ();
				
		}
	
	public void smallright(){
		anim.SetTrigger (taprightHash);
		zsw.weak ();
		gct.punched ();
				
		}

	/// <summary>
	/// Reports the kill to lv1 and gct only on the first call, then marks the instance dead.
	/// </summary>
	public void smalldeath (){
		if (completedeadcount == 0){
			lv1.deadzombie();
			gct.killed ();
		}
		completedeadcount = 1;
	}

	public void hitleft(){
		// Sets the clock to -1.0 so the counterattack comes about 1.1 seconds later, and clearing
		// attackcount lets strike1 fire then; zombiefallback forwards only for 1–10.
		timeleft2 = -1.0f;
		anim.SetTrigger (jabbedleftHash);
		zombiefallback();
		attackcount = 0;
		zsw.good ();
		gct.punched ();

	}
	
	public void hitright(){
		timeleft2 = -1.0f;
		anim.SetTrigger (jabbedrightHash);
		zombiefallback();
		attackcount = 0;
		zsw.good ();
		gct.punched ();

	}
	
	public void knockouter(){
		gct.superpunchsound();
		anim.SetTrigger (knockoutHash);
		zombiesmashed();
		zsw.cool ();
		if (completedeadcount == 0){
			gct.knockedsuper ();
			lv1.deadzombie();
		}
		// The kill is reported first and marked afterwards, so strikecheck does not report it again
		// after the +20.
		completedeadcount = 1;
	}
	
	/// <summary>
	/// Like knockouter, but with the second knockout trigger and bodyparts shown; Update uses it
	/// for numbers 11 and up.
	/// </summary>
	public void knockouter2(){
		gct.superpunchsound();
		anim.SetTrigger (knockout2Hash);
		zombiesmashed();
		bodyparts.SetActive (true);
		zsw.cool ();
		if (completedeadcount == 0){
			gct.knockedsuper ();
			lv1.deadzombie();
		}
		completedeadcount = 1;
	}

	/// <summary>
	/// Adds 7, so from zero the third little hit kills. At 7 and 14 it plays a reaction and reopens
	/// the punch window; at 21 it plays the dead trigger for 1–10 or wave2death for 11–20. Above 20
	/// only the damage and strikecheck apply.
	/// </summary>
	public void littlehit(){
		gct.tapsounds ();
		strikecount = strikecount + 7;
		if (zombienumber < 11){
			if (strikecount < 20){
				if (powercount > 0){
					smallright();
				}
				if (powercountright > 0){
				smallleft();
				}
					// Setting hittypetimeleft to 0 makes the next Update clear pending power,
					// while timeleft 1.0 reopens the punch window for a follow-up.
					hittypetimeleft = 0.0f;
					timeleft = 1.0f;
			}
			// smalldeath reports before strikecheck runs below, so strikecheck's guarded report is
			// skipped.
			if (strikecount >= 20){
				anim.SetTrigger (deadHash);
				smalldeath ();
			}
		}
		if (zombienumber >= 11 && zombienumber < 21){
			if (strikecount < 20){
				anim.SetTrigger (wave2hitHash);
				if (zombienumber == 11){
					zbx11.wave2flop ();
				}
				if (zombienumber == 12){
					zbx12.wave2flop ();
				}
				if (zombienumber == 13){
					zbx13.wave2flop ();
				}
				if (zombienumber == 14){
					zbx14.wave2flop ();
				}
				if (zombienumber == 15){
					zbx15.wave2flop ();
				}
				if (zombienumber == 16){
					zbx16.wave2flop ();
				}
				if (zombienumber == 17){
					zbx17.wave2flop ();
				}
				if (zombienumber == 18){
					zbx18.wave2flop ();
				}
				if (zombienumber == 19){
					zbx19.wave2flop ();
				}
				if (zombienumber == 20){
					zbx20.wave2flop ();
				}
				hittypetimeleft = 0.0f;
					timeleft = 1.0f;
				zsw.weak ();
				gct.punched ();
			}
			if (strikecount >= 20 && completedeadcount == 0){
				anim.SetTrigger (wave2deathHash);
				// Here completedeadcount is set before the reports, and strikecheck afterwards
				// sees 1 and does not report again.
				completedeadcount = 1;
				if (zombienumber == 11){
					zbx11.wave2death ();
				}
				if (zombienumber == 12){
					zbx12.wave2death ();
				}
				if (zombienumber == 13){
					zbx13.wave2death ();
				}
				if (zombienumber == 14){
					zbx14.wave2death ();
				}
				if (zombienumber == 15){
					zbx15.wave2death ();
				}
				if (zombienumber == 16){
					zbx16.wave2death ();
				}
				if (zombienumber == 17){
					zbx17.wave2death ();
				}
				if (zombienumber == 18){
					zbx18.wave2death ();
				}
				if (zombienumber == 19){
					zbx19.wave2death ();
				}
				if (zombienumber == 20){
					zbx20.wave2death ();
				}
				lv1.deadzombie();
				gct.killed ();
			}
		}
		strikecheck ();
	}

	/// <summary>
	/// Adds 21, so any non-negative count lands at 20 or more; for example 7 becomes 28.
	/// strikecheck inside zombiedeath then reports the death and sets completedeadcount, so
	/// zombiedeath's own report and the final strikecheck do not repeat it.
	/// </summary>
	public void goodhit(){
		strikecount = strikecount + 21;
		zsw.good ();
		zombiedeath();
		if (zombienumber < 11){
		if (strikecount < 20){
		hitleft ();
		}
			if (strikecount >= 20){
				anim.SetTrigger (deadHash);
			}
		}
		if (zombienumber == 11){
			anim.SetTrigger (wave2death2Hash);
			zbx11.wave2death2 ();
		}
		if (zombienumber == 12){
			anim.SetTrigger (wave2death2Hash);
			zbx12.wave2death2 ();
		}
		if (zombienumber == 13){
			anim.SetTrigger (wave2death2Hash);
			zbx13.wave2death2 ();
		}
		if (zombienumber == 14){
			anim.SetTrigger (wave2death2Hash);
			zbx14.wave2death2 ();
		}
		if (zombienumber == 15){
			anim.SetTrigger (wave2death2Hash);
			zbx15.wave2death2 ();
		}
		if (zombienumber == 16){
			anim.SetTrigger (wave2death2Hash);
			zbx16.wave2death2 ();
		}
		if (zombienumber == 17){
			anim.SetTrigger (wave2death2Hash);
			zbx17.wave2death2 ();
		}
		if (zombienumber == 18){
			anim.SetTrigger (wave2death2Hash);
			zbx18.wave2death2 ();
		}
		if (zombienumber == 19){
			anim.SetTrigger (wave2death2Hash);
			zbx19.wave2death2 ();
		}
		if (zombienumber == 20){
			anim.SetTrigger (wave2death2Hash);
			zbx20.wave2death2 ();
		}
		strikecheck ();
	}	

	/// <summary>
	/// Forwards the knockout to the matching zbox: smash for 1–10, smash2 for 11–20, and nothing
	/// for other numbers.
	/// </summary>
	public void zombiesmashed(){
		if (zombienumber == 1){
			zbx.smash ();
		}
		if (zombienumber == 2){
			zbx2.smash ();
		}
		if (zombienumber == 3){
			zbx3.smash ();
		}
		if (zombienumber == 4){
			zbx4.smash ();
		}
		if (zombienumber == 5){
			zbx5.smash ();
		}
		if (zombienumber == 6){
			zbx6.smash ();
		}
		if (zombienumber == 7){
			zbx7.smash ();
		}
		if (zombienumber == 8){
			zbx8.smash ();
		}
		if (zombienumber == 9){
			zbx9.smash ();
		}
		if (zombienumber == 10){
			zbx10.smash ();
		}
		if (zombienumber == 11){
			zbx11.smash2 ();
		}
		if (zombienumber == 12){
			zbx12.smash2 ();
		}
		if (zombienumber == 13){
			zbx13.smash2 ();
		}
		if (zombienumber == 14){
			zbx14.smash2 ();
		}
		if (zombienumber == 15){
			zbx15.smash2 ();
		}
		if (zombienumber == 16){
			zbx16.smash2 ();
		}
		if (zombienumber == 17){
			zbx17.smash2 ();
		}
		if (zombienumber == 18){
			zbx18.smash2 ();
		}
		if (zombienumber == 19){
			zbx19.smash2 ();
		}
		if (zombienumber == 20){
			zbx20.smash2 ();
		}
	}

	public void zombiefallback(){
		if (zombienumber == 1){
			zbx.lhit1 ();
		}
		if (zombienumber == 2){
			zbx2.lhit1 ();
		}
		if (zombienumber == 3){
			zbx3.lhit1 ();
		}
		if (zombienumber == 4){
			zbx4.lhit1 ();
		}
		if (zombienumber == 5){
			zbx5.lhit1 ();
		}
		if (zombienumber == 6){
			zbx6.lhit1 ();
		}
		if (zombienumber == 7){
			zbx7.lhit1 ();
		}
		if (zombienumber == 8){
			zbx8.lhit1 ();
		}
		if (zombienumber == 9){
			zbx9.lhit1 ();
		}
		if (zombienumber == 10){
			zbx10.lhit1 ();
		}
	}

	/// <summary>
	/// Forwards the per-number death call (death2 for number 3) and then runs strikecheck before
	/// the guarded report. When strikecount is already 20 or more, strikecheck has reported with
	/// gct.knocked, so this report is skipped.
	/// </summary>
	public void zombiedeath(){
		if (zombienumber == 1){
			zbx.death ();
		}
		if (zombienumber == 2){
			zbx2.death ();
		}
		if (zombienumber == 3){
			zbx3.death2 ();
		}
		if (zombienumber == 4){
			zbx4.death ();
		}
		if (zombienumber == 5){
			zbx5.death ();
		}
		if (zombienumber == 6){
			zbx6.death ();
		}
		if (zombienumber == 7){
			zbx7.death ();
		}
		if (zombienumber == 8){
			zbx8.death ();
		}
		if (zombienumber == 9){
			zbx9.death ();
		}
		if (zombienumber == 10){
			zbx10.death ();
		}
		if (zombienumber == 11){
			zbx11.death ();
		}
		strikecheck ();
		if (completedeadcount == 0){
			lv1.deadzombie();
			gct.knocked ();
		}
		completedeadcount = 1;
	}

	/// <summary>
	/// Maps strikecount onto the health bar in reverse: 1 calls hit19, 9 calls hit11, 19 calls
	/// hit1. hit10 runs for every count of 10 or more, so 14 calls hit10 and then hit6. At 20 or
	/// more the bar is cleared, the kill is reported once, and newdeadzombiecount starts the
	/// removal timer in Update.
	/// </summary>
	public void strikecheck(){
		 if (strikecount == 1){
			zmb.hit19 ();
		}
		 if (strikecount == 2){
			zmb.hit18 ();
		}
		 if (strikecount == 3){
			zmb.hit17 ();
		}
		 if (strikecount == 4){
			zmb.hit16 ();
		}
		 if (strikecount == 5){
			zmb.hit15 ();
		}
		 if (strikecount == 6){
			zmb.hit14 ();
		}
		 if (strikecount == 7){
			zmb.hit13 ();
		}
		 if (strikecount == 8){
			zmb.hit12 ();
		}
		 if (strikecount == 9){
			zmb.hit11 ();
		}
		 if (strikecount >= 10){
			zmb.hit10 ();
		}
		 if (strikecount == 11){
			zmb.hit9 ();
		}
		 if (strikecount == 12){
			zmb.hit8 ();
		}
		 if (strikecount == 13){
			zmb.hit7 ();
		}
		 if (strikecount == 14){
			zmb.hit6 ();
		}
		 if (strikecount == 15){
			zmb.hit5 ();
		}
		 if (strikecount == 16){
			zmb.hit4 ();
		}
		 if (strikecount == 17){
			zmb.hit3 ();
		}
		 if (strikecount == 18){
			zmb.hit2 ();
		}
		 if (strikecount == 19){
			zmb.hit1 ();
		}

		 if (strikecount >= 20){
			zmb.alloff ();
			if (completedeadcount == 0){
				lv1.deadzombie();
				gct.knocked ();
			}
			completedeadcount = 1;
			newdeadzombiecount = 1;
		}
		}

	public void hit1(){
		anim.SetTrigger (jabbed1Hash);
	}

	/// <summary>
	/// Plays attack1 below 11; from 11 it plays wave2, with the wave2attack forward for 11–20.
	/// </summary>
	public void strike1(){
		if (zombienumber < 11){
		anim.SetTrigger (attack1Hash);
		}
		if (zombienumber >= 11){
			anim.SetTrigger (wave2Hash);
			if (zombienumber == 11){
				zbx11.wave2attack ();
			}
			if (zombienumber == 12){
				zbx12.wave2attack ();
			}
			if (zombienumber == 13){
				zbx13.wave2attack ();
			}
			if (zombienumber == 14){
				zbx14.wave2attack ();
			}
			if (zombienumber == 15){
				zbx15.wave2attack ();
			}
			if (zombienumber == 16){
				zbx16.wave2attack ();
			}
			if (zombienumber == 17){
				zbx17.wave2attack ();
			}
			if (zombienumber == 18){
				zbx18.wave2attack ();
			}
			if (zombienumber == 19){
				zbx19.wave2attack ();
			}
			if (zombienumber == 20){
				zbx20.wave2attack ();
			}
		}
	}
		

	/// <summary>
	/// Only opens the one-second punch window; it counts no punch itself.
	/// </summary>
	public void punchthrown(){
		timeleft = 1.0f;
	}

	/// <summary>
	/// Called on every frame of the start band of hittypetimeleft; it forwards start2 for 11–20
	/// only.
	/// </summary>
	public void zombiestartpos(){
		if (zombienumber == 11){
			zbx11.start2 ();
		}
		if (zombienumber == 12){
			zbx12.start2 ();
		}	
		if (zombienumber == 13){
			zbx13.start2 ();
		}	
		if (zombienumber == 14){
			zbx14.start2 ();
		}	
		if (zombienumber == 15){
			zbx15.start2 ();
		}
		if (zombienumber == 16){
			zbx16.start2 ();
		}	
		if (zombienumber == 17){
			zbx17.start2 ();
		}	
		if (zombienumber == 18){
			zbx18.start2 ();
		}	
		if (zombienumber == 19){
			zbx19.start2 ();
		}
		if (zombienumber == 20){
			zbx20.start2 ();
		}	
	}
		
	public void restart(){

	}
	}
