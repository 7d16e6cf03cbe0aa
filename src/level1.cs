/*
 * Runs a six-level boxing round against zombie waves from several countdown clocks that Update
 * reads each frame. timeleft2 drives the intro: it spawns the boxer, shows the level text and
 * FIGHT banner, then enables the buttons. timeleft drives the waves: each time it expires it
 * spawns the next wave and reloads itself. timeleft4 and levelendtime drive the mission-complete
 * display and the move to the next level, and gameovertimeleft drives the loss or win sequence
 * that ends in restart. Each timed step fires inside a band of clock values, and a counter that
 * only acts when it equals 1 keeps it to one run per pass.
 */
using UnityEngine;
using TMPro;

public class level1 : MonoBehaviour
{
	public zombiescript zsc;
	public playerboxer pbr;
	public boxerleftright blr;
	public zombieswitches zsw;
	/// <summary>
	/// Wave clock. At each expiry it is reloaded with 10–15 s for the next wave, or 60 s after the
	/// last wave. levelfin sets it to -1 and gameover or winner set it to -5, with count at 0, so
	/// the expiry step stays idle.
	/// </summary>
	public float timeleft;
	/// <summary>
	/// Intro clock, loaded with 9 by Start, 8 by restart and 7 by newlevel. Bands above the
	/// starting value are skipped: from 7 the 8.5 s and 8 s steps never run.
	/// </summary>
	public float timeleft2;
	/// <summary>
	/// Wave number within the current level, raised once per wave in the 0.9–0.6 s band. It selects
	/// the zom calls and decides when the 60 s reload applies.
	/// </summary>
	public int count;
	/// <summary>
	/// Once-guard for the wave band, cleared each time timeleft is reloaded.
	/// </summary>
	public int countb;
	public int levelcount;
	/// <summary>
	/// Game-over clock. gameover and winner set it to 10, and restart sets it to 0 so it drops
	/// straight below zero. levelfin only acts while it is negative.
	/// </summary>
	public float gameovertimeleft;
	public int gameovercount;
	public int gameovercount2;
	public Transform zombiespawn;
	public GameObject zombiepack1;
	public GameObject boxerplayer;
	public int boxercount;
	
	public GameObject READY;
	public GameObject STEADY;
	public GameObject FIGHT;
	public GameObject FIGHT2;
	public GameObject FIGHT3;
	public GameObject FIGHT4;
	public GameObject FIGHT5;
	public GameObject FIGHT6;
	public GameObject gameo;
	
	public timeandotherthings toh;
	public leveltext lvt;
	public gamecontroll gct;
	
	
	public int zombiecount;
	
	public GameObject missioncomplete;
	public GameObject soldier;
	public GameObject press;
	public int missioncount;
	public float timeleft4;
	
	public texter txt;
	
	public zombiepack zpk;
	public GameObject level1enviro;
	public GameObject level2enviro;
	public float slowmotiontime;
	
	public float levelendtime;
	public int levelendcount;
	public float newleveltime;
	public int newlevelcount;
	
	public int specialon;
	public shop shp;
	
	public float bonustime;
	public float bonustime2;
	public float bonustime3;
	
	public GameObject bonus1;
	public GameObject bonus2;
	public GameObject bonus3;
	public int endcount;
	public int endcount2;
	public int overcount;
	public int boxerrecount;
	public GameObject curtain;
	
	/// <summary>
	/// alldeadcount is 1 while alldeadtime is still positive. That blocks the timeout finish below,
	/// so a zombie that appears late does not end the level.
	/// </summary>
	public int alldeadcount;
	public int alldeadlevelendcount;
	public int alldeadlevelfincount;
	public float alldeadtime;
	
	public curtain1 cu1;
	public zombiebar zmb;
	public GameObject champ;
	
	public int curtaincount;
	public GameObject buttonleft;
	public GameObject buttonright;
	public GameObject buttonlpunch;
	public GameObject buttonrpunch;
	public GameObject buttonlpunch2;
	public GameObject buttonrpunch2;
	public GameObject buttondodge;
	public GameObject boxer;
	
	public GameObject LOADINGSCREEN;
	
	public int jabcount;
	public GameObject jabbox;
	public float jabtime;
	public int zomcount;
	public int zomcount2;
	
	/// <summary>
	/// Both clocks start equal, so the first wave band lines up with the end of the intro.
	/// </summary>
	void Start() {
		timeleft = 9f;
		timeleft2 = 9;
	}
	
	void Update() {
		//FINDERS---
		GameObject zombiescr = GameObject.FindWithTag("zombie");
		// Lookups repeat every frame so the fields pick up objects instantiated each level; a tag
		// that is not found leaves the previous reference in place.
		if (zombiescr!=null) { zsc = zombiescr.GetComponent<zombiescript>(); }
		GameObject playerbr = GameObject.FindWithTag("boxer");
		if (playerbr!=null) { pbr = playerbr.GetComponent<playerboxer>(); }
		GameObject boxerlr = GameObject.FindWithTag("boxerlr");
		if (boxerlr!=null) { blr = boxerlr.GetComponent<boxerleftright>(); }
		GameObject timemain = GameObject.FindWithTag("time");
		if (timemain!=null) { toh = timemain.GetComponent<timeandotherthings>(); }
		GameObject levtextmain = GameObject.FindWithTag("levtext");
		if (levtextmain!=null) { lvt = levtextmain.GetComponent<leveltext>(); }
		GameObject textermain = GameObject.FindWithTag("texterer");
		if (textermain!=null) { txt = textermain.GetComponent<texter>(); }
		GameObject zmaker = GameObject.FindWithTag("zpack");
		if (zmaker!=null) { zpk = zmaker.GetComponent<zombiepack>(); }
		GameObject gcontr = GameObject.FindWithTag("gcont");
		if (gcontr!=null) { gct = gcontr.GetComponent<gamecontroll>(); }
		GameObject zswob = GameObject.FindWithTag("zswitch");
		if (zswob!=null) { zsw = zswob.GetComponent<zombieswitches>(); }
		// The shop component sits on the same "gcont" object as gamecontroll.
		if (gcontr!=null) { shp = gcontr.GetComponent<shop>(); }
		GameObject curtainz = GameObject.FindWithTag("curtains");
		if (curtainz!=null) { cu1 = curtainz.GetComponent<curtain1>(); }
		GameObject zombiehealth = GameObject.FindWithTag("zombiehealth");
		if (zombiehealth!=null) { zmb = zombiehealth.GetComponent<zombiebar>(); }
		
		// The shop is told the special state every frame: 1 while the jab buttons cycle, and 0
		// after levelfin, winner or gameover.
		if (specialon==1) {
			shp.switchonspecials();
		}
		if (specialon==0) {
			shp.switchoffspecials();
		}
		
		
		// Time.deltaTime is scaled, so slowmo4's 0.3 s at timeScale 0.3 lasts about one real
		// second. The 0 to -1 band restores normal speed, and the clock keeps falling afterwards
		// without rewriting timeScale.
		slowmotiontime -= Time.deltaTime;
		if (slowmotiontime<0  && slowmotiontime>-1) {
			Time.timeScale = 1;
		}
		
		alldeadtime -= Time.deltaTime;
		if (alldeadtime>0) { alldeadcount=1; } //any zombie that spawns just after a round has ended
		if (alldeadtime<=0) { alldeadcount=0; }
		
		
		//----TIME LOGIC---
		
		
		jabtime+=Time.deltaTime;
		// Once jabcount is set in the last 0.3 s of the intro, jabtime loops from 0 to 2 s. The
		// first punch pair shows for the first second and the second pair for the next second.
		if (jabcount==1 && timeleft>0) {
			specialon=1;
		if (jabtime>=0 && jabtime<1) {
			buttonlpunch.SetActive(true);
			buttonrpunch.SetActive(true);
			buttonlpunch2.SetActive(false);
			buttonrpunch2.SetActive(false);
		}
		if (jabtime>=1) {
			buttonlpunch.SetActive(false);
			buttonrpunch.SetActive(false);
			buttonlpunch2.SetActive(true);
			buttonrpunch2.SetActive(true);
		}
		}
		if (timeleft<0) {
			buttonlpunch.SetActive(false);
			buttonrpunch.SetActive(false);
			buttonlpunch2.SetActive(false);
			buttonrpunch2.SetActive(false);
		}
		if (jabtime>=2) { jabtime = 0; }
		
		
		
		
		timeleft2 -= Time.deltaTime;
		// From Start (9) the 8.5 s band spawns the boxer, and boxercount is already past 1 by the
		// 7 s band, so no second boxer appears. From restart (8) or newlevel (7), with boxercount
		// at 0, the 7 s band spawns it instead.
		if (timeleft2<=8.5 && timeleft2>8.2f) {
			boxercount++;
			if (boxercount==1) { Instantiate (boxerplayer,zombiespawn.position,zombiespawn.rotation); }
		}
		if (timeleft2<=7f && timeleft2>6.5f) {
			boxercount++;
			if (boxercount==1) { Instantiate (boxerplayer,zombiespawn.position,zombiespawn.rotation); }
		}
		// zomcount is not cleared in this class, so this opening spawn runs only the first time
		// the clock passes 8 s.
		if (timeleft2<=8f && timeleft2>7.5f) {
			zsw.allsigns();
			
			zomcount++;
			if (zomcount==1) {
				zpk.zom1();
				zpk.zom2();
				zpk.zom3();
				zpk.zom4();
				zpk.zom6();
				pbr.rpunch();
				blr.rmove();
			}
		}
		if (timeleft2<=6 && timeleft2>5.5f) {
			
			zomcount2++;
		}
		// Runs on every frame in the band: hides the loading screen, starts the counter and shows
		// the current level's text.
		if (timeleft2<=4.5f && timeleft2>4) {
			LOADINGSCREEN.SetActive(false);
			toh.counton();
			
			
			if (levelcount==1) { lvt.lev1(); }
			if (levelcount==2) { lvt.lev2(); }
			if (levelcount==3) { lvt.lev3(); }
			if (levelcount==4) { lvt.lev4(); }
			if (levelcount==5) { lvt.lev5(); }
			if (levelcount==6) { lvt.lev6(); }
		}
		
		
		if (timeleft2<=2 && timeleft2>0.5f) {
			if (levelcount==1) { FIGHT.SetActive(true); }
			if (levelcount==2) { FIGHT2.SetActive(true); }
			if (levelcount==3) { FIGHT3.SetActive(true); }
			if (levelcount==4) { FIGHT4.SetActive(true); }
			if (levelcount==5) { FIGHT5.SetActive(true); }
			if (levelcount==6) { FIGHT6.SetActive(true); }
		}
		if (timeleft2<=0.5f && timeleft2>0f) {
			FIGHT.SetActive(false);
			FIGHT2.SetActive(false); 
			FIGHT3.SetActive(false);
			FIGHT4.SetActive(false);
			FIGHT5.SetActive(false);
			FIGHT6.SetActive(false);
		}
		
		// Buttons appear in a staggered order over the last half second: movement at 0.5 s, dodge
		// at 0.4 s, punches at 0.3 s.
		timeleft -= Time.deltaTime;
		if (timeleft2<0.5f && timeleft2>0.2f) {
			
			buttonleft.SetActive(true);
			buttonright.SetActive(true); 
			
		}
		if (timeleft2<0.4f && timeleft2>0.1f) {
			
			buttondodge.SetActive(true); 
			
		}
		if (timeleft2<0.3f && timeleft2>0) {
			
			buttonlpunch.SetActive(true);
			buttonrpunch.SetActive(true); 
			jabcount = 1;
		}
		
		
		// Just before each wave spawns, the boxer's punch and movement are stopped.
		if (timeleft<1f && timeleft>0.8f) {
			pbr.nopunch();
			blr.nomove();
		}
		// Wave table. Each zom call here makes one entry, and the kill targets in deadzombie equal
		// these totals per level. Example: level 3 makes 3 + 3 + 4 = 10 calls, matching the target
		// of 10.
		if (timeleft<0.9f && timeleft>0.6f) {
			gameovercount = 0;
			countb+=1;
			if (countb==1) {
				count += 1;
				if (levelcount==1) {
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
				}
				
				if (levelcount==2) {
				if (count==1) {
				zpk.zom1();
					}
				if (count==2) {
				zpk.zom3();
				zmb.restart();
					}
				if (count==3) {
				zpk.zom5();
				zmb.restart();
					}
				}
				
				
				
				
				if (levelcount==3) {
				if (count==1) {
					zpk.zom10();
					zpk.zom2();
					zpk.zom6();
					zmb.restart();
				}
				if (count==2) {
				zpk.zom3();
				zpk.zom8();
				zpk.zom1();
				zmb.restart();
					}
				if (count==3) {
				zpk.zom4();
				zpk.zom5();
				zpk.zom7();
				zpk.zom9();
				zmb.restart();
					}
				}
				
				if (levelcount==4) {
				if (count==1) {
					zpk.zom10();
					zpk.zom2();
					zpk.zom1();
					zmb.restart();
				}
				if (count==2) {
				zpk.zom6();
				zpk.zom9();
				zpk.zom11();
				zmb.restart();
					}
				if (count==3) {
				zpk.zom12();
				zpk.zom3();
				zpk.zom5();
				zmb.restart();
					}
				if (count==4) {
				zpk.zom4();
				zpk.zom7();
				zpk.zom16();
				zmb.restart();
					}
				}
				if (levelcount==5) {
				if (count==1) {
					zpk.zom6();
					zpk.zom9();
					zpk.zom5();
					zpk.zom10();
					zmb.restart();
				}
				if (count==2) {
				zpk.zom4();
				zpk.zom1();
				zpk.zom2();
				zpk.zom11();
				zpk.zom16();
				zmb.restart();
					}
				if (count==3) {
				zpk.zom8();
				zpk.zom19();
				zpk.zom3();
				zpk.zom15();
				zpk.zom13();
				zmb.restart();
					}
				}
				
				if (levelcount==6) {
				if (count==1) {
					zpk.zom8();
					zpk.zom5();
					zpk.zom6();
					zpk.zom10();
					zpk.zom15();
				}
				if (count==2) {
				zpk.zom4();
				zpk.zom3();
				zpk.zom13();
				zpk.zom18();
				zpk.zom17();
				zmb.restart();
					}
				if (count==3) {
				zpk.zom1();
				zpk.zom2();
				zpk.zom16();
				zpk.zom9();
				zpk.zom19();
				zpk.zom20();
				zpk.zom14();
				zmb.restart();
					}
				}
			}
		}
		
		// Level 2 adds a second zombie about 0.7 s after each wave. Example: count 2 gives zom3,
		// then zom4, for 6 in total over three waves.
		if (timeleft<0.2f && timeleft>0.1f && levelcount==2) {
			if (count==1) {
				zpk.zom2();
			}
			if (count==2) {
				zpk.zom4();
			}
			if (count==3) {
				zpk.zom6();
			}
		}
		
		// Reload rule per level: level 1 has five waves of 10 s, level 2 three of 12 s, level 3
		// three of 15 s, level 4 four of 15 s, and levels 5 and up three of 15 s. The last wave
		// gets 60 s and sets endcount, enabling the timeout finish.
		if (timeleft<0f && count>0) {
			
			//separated by levels below
			//but same things are happening
			if (levelcount==1) {
				if (count<5) {
					toh.time10();
					timeleft = 10;
					countb = 0;
					endcount = 0;
				}
				if (count==5) {
					toh.time60();
					timeleft = 60;
					countb = 0;
					endcount=1;
				}
		
			}
			
			if (levelcount==2) {
				if (count<3) {
					toh.time12();
					timeleft = 12;
					countb = 0;
					endcount=0;
				}
				if (count==3) {
					toh.time60();
					timeleft = 60;
					countb = 0;
					endcount=1;
				}
		
			}
			
			
			if (levelcount==3) {
				if (count<3) {
					toh.time15();
					timeleft = 15;
					countb = 0;
					endcount=0;
				}
				if (count==3) {
					toh.time60();
					timeleft = 60;
					countb = 0;
					endcount=1;
				}
		
			}
			if (levelcount==4) {
				if (count<4) {
					toh.time15();
					timeleft = 15;
					countb = 0;
					endcount=0;
				}
				if (count==4) { //keep count here equal to maximum zombies
					toh.time60();
					timeleft = 60;
					countb = 0;
					endcount=1;
				}
		
			}
			if (levelcount>=5) {
				if (count<3) {
					toh.time15();
					timeleft = 15;
					countb = 0;
					endcount=0;
				}
				if (count==3) { //keep count here equal to maximum zombies
					toh.time60();
					timeleft = 60;
					countb = 0;
					endcount=1;
				}
		
			}
		}
		
		
		
		
		
		// The timeout finish fires once the last-wave clock falls under 58 s. It is skipped if the
		// kill target already ended the level or a zombie reported itself within the last second.
		// alldeadlevelendcount, cleared in newlevel, limits it to once per level.
		if (timeleft<58f && timeleft>0 && endcount==1 && alldeadlevelfincount==0 && alldeadcount==0) {
				alldeadlevelendcount+=1;
				if (alldeadlevelendcount==1) {
					speedbonuses();
					levelfin();
				}
		}
		
		
		//----LEVEL COMPLETE----
		timeleft4 -= Time.deltaTime;
		// levelfin loads timeleft4 with 10, so the banner shows from 3 to 6 s after the level ends
		// and is hidden from then on.
		if (missioncount==1) {
			if (timeleft4<7f && timeleft4>=4f) {
				missioncomplete.SetActive(true);
				soldier.SetActive(true);
				shp.levelcomptext();
				
				press.SetActive(false);
			}
			if (timeleft4<4f) {
				missioncomplete.SetActive(false);
				shp.levelcompoff();
				soldier.SetActive(false);
			}
		}
		if (missioncount==0) {
			missioncomplete.SetActive(false);
			soldier.SetActive(false);
			press.SetActive(false);
		}
		
		
		//---LEVEL END---
		levelendtime -=Time.deltaTime;
		// levelfin sets levelendtime to 10: at about 4 s the pack is removed, at about 1 s the
		// next level starts; levelendcount is cleared between so each step fires once. The bands
		// meet and are each a second or more wide, so no shorter frame skips one.
		if (levelendtime<4 && levelendtime>3) {
			levelendcount+=1;
			if (levelendcount==1) {
				zsw.pbaroff();
				zpk.selfdestruct();
			}
		}
		if (levelendtime<3 && levelendtime>1.1f) {
			levelendcount=0;
		}
		
		// The second step advances the level and then lets the game controller pick the next
		// scene.
		if (levelendtime>0 && levelendtime<1.1f) {
			levelendcount+=1;
			if (levelendcount==1) {
				newlevel();
				
				gct.gameselect();
			}
		}
		// Once the clock is past -2, the guard is cleared so the next level's 4 s step can fire.
		if (levelendtime<-2) {
			levelendcount=0;
		}
		
		
		//--GAME OVER--
		
		gameovertimeleft -=Time.deltaTime;
		
		// Only gameover sets curtaincount, so the curtain is restarted after a loss but not after
		// winner.
		if (gameovertimeleft<9.9f && gameovertimeleft>9) {
			gameovercount2+=1;
			if (gameovercount2==1) {
				if (curtaincount==1) {
					cu1.restart();
					curtaincount=0;
				}
				blr.selfdestruct();
			}
		}
		// restart sets gameovertimeleft to 0, which moves the clock out of this band. The guard it
		// clears therefore cannot fire a second restart.
		if (gameovertimeleft<5f && gameovertimeleft>4f) {
			
			gameo.SetActive(false);
			champ.SetActive(false);
			gameovercount+=1;
			if (gameovercount==1) {
//move on to general restart after player sees gameover
				zmb.restart();
				restart();
				gct.performancescreenon();
			}
		}
	}
	
	/// <summary>
	/// Returns to level 1 with an 8 s intro and a new zombie pack. The boxer spawns in the 7 s
	/// band.
	/// </summary>
	public void restart() {
		timeleft = 8f;
		timeleft2 = 8;
		toh.timeoff();
		
		levelcount = 1;
		curtain.SetActive(false);
		Instantiate (zombiepack1,zombiespawn.position,zombiespawn.rotation);
		
		gameovertimeleft = 0;
		gameovercount = 0;
		gameovercount2 = 0;
		count = 0;
		countb = 0;
		jabcount = 0;
		missioncount = 0;
		zombiecount = 0;
		toh.restart();
		txt.reset2();
		overcount = 0;
		boxercount = 0;
		level1enviro.SetActive(true);
		level2enviro.SetActive(false);
	}
	
	/// <summary>
	/// Each kill slows time briefly and is counted against a per-level target. Reaching the target
	/// marks the level as finished by kills, which blocks the timeout finish. Level 6 calls winner
	/// instead of levelfin. The check is &gt;= so later kills call again.
	/// </summary>
	public void deadzombie() {
		toh.deadzombie();
		slowmo4();
		zombiecount+=1;
			
			if (levelcount==1 && zombiecount>=5) {
					
					alldeadlevelfincount = 1;
					
					speedbonuses();
					levelfin();
				}
			if (levelcount==2 && zombiecount>=6) {
					
					alldeadlevelfincount = 1;
					
					speedbonuses();
					levelfin();
				}
			if (levelcount==3 && zombiecount>=10) {
					
					alldeadlevelfincount = 1;
					
					speedbonuses();
					levelfin();
				}
			if (levelcount==4 && zombiecount>=12) {
					
					alldeadlevelfincount = 1;
					
					speedbonuses();
					levelfin();
				}
			if (levelcount==5 && zombiecount>=14) {
					
					alldeadlevelfincount = 1;
					
					speedbonuses();
					levelfin();
				}
			if (levelcount==6 && zombiecount>=17) {
					
					alldeadlevelfincount = 1;
					
					speedbonuses();
					winner();
				}
	}
	
	
	/// <summary>
	/// Like gameover, but it shows the champion banner and does not raise the curtain. It also
	/// stops the counter and resets the zombie bar, then the 10 s game-over sequence returns to
	/// level 1.
	/// </summary>
	public void winner() {
			specialon = 0;
			timeleft = -5f;
			toh.timeoff();
			count = 0;
			countb = 0;
			gameovertimeleft = 10;
			champ.SetActive(true);
			zsw.pbaroff();
			zpk.selfdestruct();
			endcount = 0;
			endcount2 = 0;
			gct.boxerbuttonsoff();
			overcount=1;
			shp.resetweapons();
			toh.countoff();
			zmb.restart();
			
	}
	
	/// <summary>
	/// Acts only while gameovertimeleft is negative, so no level can finish during a loss or win
	/// sequence. Zeroing count and setting timeleft to -1 stop the wave reloads. timeleft4 and
	/// levelendtime are started at 10 s.
	/// </summary>
	public void levelfin() {
			if (gameovertimeleft<0) {
				count = 0;
					
					timeleft = -1;
					toh.timeoff();
					missioncount = 1;
					timeleft4 = 10;
					levelendtime = 10;
					specialon = 0;
					shp.levelcomp();
					gct.boxerbuttonsoff();
					blr.selfdestruct();
					toh.countoff();
					boxercount = 0;
					zmb.restart();
				}
	}
	
	/// <summary>
	/// Called from the level-end sequence. Levels 1–3 use the first environment and 4 and up the
	/// second. The 7 s intro skips the bands above 7 s. The all-dead guards are cleared so the next
	/// level can finish again.
	/// </summary>
	public void newlevel() {
			
			
			
			missioncount = 0;
			zombiecount = 0;
			toh.restart();
			timeleft = 7;
			
			timeleft2 = 7;
			toh.timeoff();
			levelcount+=1;
			gct.levelup();
			
			if (levelcount<4) {
					level1enviro.SetActive(true);
					level2enviro.SetActive(false);
				}
			if (levelcount>3) {
					level1enviro.SetActive(false);
					level2enviro.SetActive(true);
				}
					Instantiate (zombiepack1,zombiespawn.position,zombiespawn.rotation);
			count=0;
			countb = 0;
			jabcount = 0;
			shp.whatlevel();
			
			
			alldeadcount = 0;
			alldeadlevelendcount=0;
			alldeadlevelfincount=0;
			endcount=0;
			
		}
	
	
	/// <summary>
	/// Only level 1 pays bonuses, based on the wave clock left, which the last wave loads with 60.
	/// Example: 42 s left gives the double bonus; 30 s or less gives nothing.
	/// </summary>
	public void speedbonuses() {    
	if (levelcount==1) {
			if (timeleft>45f) {
				//3
				shp.speedtriplebonus();
				bonus3.SetActive(true);
				gct.bonustime3();
			}
			if (timeleft<=45f && timeleft>40) {
				//2
				shp.speeddoublebonus();
				bonus2.SetActive(true);
				gct.bonustime2();
			}
			if (timeleft<=40 && timeleft>30) {
				//1
				shp.speedbonus();
				
				bonus1.SetActive(true);
				gct.bonustime1();
			}
		}
	}
	
	/// <summary>
	/// Stops the waves, starts the 10 s game-over clock and raises the curtain. curtaincount makes
	/// the sequence restart the curtain later.
	/// </summary>
	public void gameover() {
		
		specialon = 0;
		timeleft = -5f;
		toh.timeoff();
		count = 0;
		countb = 0;
		gameovertimeleft = 10;
		gameo.SetActive(true);
		curtain.SetActive(true);
		
		curtaincount = 1;
		
				zsw.pbaroff();
				zpk.selfdestruct();
				endcount = 0;
				endcount2 = 0;
				gct.boxerbuttonsoff();
				overcount = 1;
				shp.resetweapons();
				txt.countoff();
				boxercount = 0;
		
	}
	
	
	public void endgame() {
	}
	
	
	/// <summary>
	/// At timeScale 0.1 the 1 s of slowmotiontime lasts about 10 real seconds.
	/// </summary>
	public void slowmo() {
		slowmotiontime = 1;
		Time.timeScale=0.1f;
	}
	
	/// <summary>
	/// slowmo2 and slowmo3 only change the remaining slow time and leave the current timeScale as
	/// it is.
	/// </summary>
	public void slowmo2() {
		slowmotiontime = 0.5f;
	}
	public void slowmo3() {
		slowmotiontime = 0.2f;
	}
	
	public void slowmo4() {
		slowmotiontime = 0.3f;
		Time.timeScale=0.3f;
	}
	
	public void zombiesalive() { //for potential spawn of zombie after round ends
		// Each call keeps alldeadcount at 1 until a full second passes with no further call.
		alldeadtime = 1;
	}
}
