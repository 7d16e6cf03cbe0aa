/*
 * Drives the level-select screen and its two shop panels. Update runs a one-shot timer: about one
 * second after timeleft passes zero, it hides the player container, reads the current level from a
 * levelcheck component and shows the shop buttons. shopon and goldshopon swap the select screen
 * for a shop panel, shopoff brings the select screen back, and adreset re-arms the timer.
 */
using UnityEngine;
using UnityEngine.UI;


public class selectscript : MonoBehaviour
{
    public GameObject levelvalues;
    levelcheck lvc;
    public int levels;
    public Text leveltext;
    public GameObject shopbutton;
    public GameObject shopbackbutton;
    public GameObject shopscreen;
    public GameObject selectscreen;
    public GameObject levelbutton;
    public GameObject lockbutton;
    public GameObject health;
    public GameObject speed;
    public GameObject power;
    public GameObject cyclone;
	public GameObject breakplay;
    public GameObject clicksound;
    public GameObject moneybutton;
	public float timeleft;
	public int count;
    public GameObject goldshopscreen;
    public GameObject goldshopbutton;
    public GameObject goldshopbackbutton;

	public GameObject playercont;

    void Start()
    {
        
    }

	void Update () {
		timeleft -= Time.deltaTime;

		// The window is one second wide, so count rises on every frame inside it and only the
		// first frame acts; with timeleft starting at 0 it fires at about 1.0 s.
		if(timeleft < -1 && timeleft > -2){
			count++;
			if(count == 1){
				playercont.SetActive(false);
				getnumber();
				shopbutton.SetActive(true);
				goldshopbutton.SetActive(true);
			}
		}
	}

    public void getnumber()
    {
        lvc = levelvalues.GetComponent<levelcheck>();
        levels = lvc.level;
        levelshow();
    }
    public void levelshow(){
        // The stored level starts at zero, so a levelcheck value of 0 shows as "LEVEL: 1".
        leveltext.text = "LEVEL: " + (levels + 1);
    }
    public void shopon(){
		// count 1 stops the Update window from turning the shop buttons back on while the shop is
		// open.
		timeleft = 0f;
		count = 1;
		goldshopbutton.SetActive(false);
        shopbutton.SetActive(false);
        shopbackbutton.SetActive(true);
        shopscreen.SetActive(true);
        // Compiles loaded shaders before the shop panel's first draw.
        Shader.WarmupAllShaders();
		levelbutton.SetActive(false);
		lockbutton.SetActive(false);
		selectscreen.SetActive(false);
        health.SetActive(true);
        speed.SetActive(true);
        power.SetActive(true);
        cyclone.SetActive(true);
		breakplay.SetActive(true);
        clicksound.SetActive(true);
    }
	public void shopoff(){
		shopbutton.SetActive(true);
		shopbackbutton.SetActive(false);
		levelbutton.SetActive(true);
		selectscreen.SetActive(true);
        shopscreen.SetActive(false);
        goldshopbutton.SetActive(true);
        goldshopbackbutton.SetActive(false);
        goldshopscreen.SetActive(false);
    

    }

    public void goldshopon()
    {
        timeleft = 0f;
        count = 1;
        shopbutton.SetActive(false);
        goldshopbutton.SetActive(false);
        goldshopbackbutton.SetActive(true);
        // Unlike shopon, this leaves the health, speed, power, cyclone, breakplay and clicksound
        // objects as they are.
        goldshopscreen.SetActive(true);
        Shader.WarmupAllShaders();
        levelbutton.SetActive(false);
        lockbutton.SetActive(false);
        selectscreen.SetActive(false);
    }

	public void adreset(){
		// Zeroing both fields lets Update's one-shot block run again about a second later, which
		// hides the player container that this method shows.
		timeleft = 0f;
		count = 0;
		playercont.SetActive(true);
		goldshopbutton.SetActive(false);
	}
}
