/*
 * Shows a bonus-collect button on the shop screen when a levelcheck component reports a pending
 * reward. The check runs once, between 0.1 and 0.5 seconds after timeleft passes zero. shopoff
 * re-arms that check, and rewardaccepted hides the button again.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopscript : MonoBehaviour
{
    public levelcheck lvc;
    public GameObject levelvalues;
    
    public int rewardoncount;

    public GameObject shopbutton;
   
    public GameObject shopbackbutton;
    public GameObject shopscreen;
    public GameObject selectscreen;
   
    public GameObject health;
    public GameObject speed;
    public GameObject power;
    public GameObject cyclone;
	public GameObject breakplay;
    public GameObject clicksound;
    public GameObject moneybutton;
	public float timeleft;
    public GameObject bonuscollectbutton;
	public int count;

    void Start()
    {
        
    }

	void Update () {
		timeleft -= Time.deltaTime;

		// Inside this 0.4-second window count rises every frame, and only the first frame reads
		// the reward.
		if(timeleft < -0.1f && timeleft >-0.5f){
			count++;
			if(count == 1){
				getnumber();
			}
		}
	}
    public void shopon(){
    }
	public void shopoff(){
        bonuscollectbutton.SetActive(false);
        // Zeroing timeleft and count makes the reward check run again shortly after the shop is
        // left.
        timeleft = 0f;
        count = 0;
		shopbutton.SetActive(true);
		shopbackbutton.SetActive(false);
		selectscreen.SetActive(true);
        shopscreen.SetActive(false);
        clicksound.SetActive(false);
        health.SetActive(false);
        speed.SetActive(false);
        power.SetActive(false);
        cyclone.SetActive(false);
		breakplay.SetActive(false);
    }

    public void getnumber()
    {
        lvc = levelvalues.GetComponent<levelcheck>();
        rewardoncount = lvc.reward;
        // Only a reward value of exactly 1 shows the button; any other value leaves its current
        // state unchanged.
        if(rewardoncount == 1){
        bonuscollectbutton.SetActive(true);
        }
    }
    public void rewardaccepted(){
        rewardoncount = 0;
        bonuscollectbutton.SetActive(false);
    }
}
