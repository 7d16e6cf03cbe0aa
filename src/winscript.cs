/*
 * Plays the win animation and then hands off to the level object. About a second after timeleft
 * passes zero, the "on" trigger fires once. After 20 seconds, levelnew.wintime is called, the
 * thank-you object is shown and wpack is hidden.
 */
using UnityEngine;

public class winscript : MonoBehaviour
{
	public float timeleft;
    public int count;
	public GameObject wpack;
public levelnew ln;
public GameObject thank;

	Animator anim;
     int onHash = Animator.StringToHash("on");
    // Start is called before the first frame update
    void Start()
    {
       anim = GetComponent<Animator>(); 
    }

    // Update is called once per frame
    void Update()
    {
		// ln is re-found by the "l1" tag every frame; the 20-second step needs it to have been
		// found at least once.
		var l1Object = GameObject.FindWithTag("l1");
        if(l1Object != null){
            ln = l1Object.GetComponent<levelnew>();
		}

		timeleft -= Time.deltaTime;
        if(timeleft < 0 && timeleft > -1){
            count++;
            if(count == 1){
              gostart();
            }
        }

		if(timeleft < -20){
			// Resetting timeleft and count here re-arms the animation trigger for the next frame.
			timeleft = 0;
			count = 0;

			ln.wintime();
			thank.SetActive(true);
			wpack.SetActive(false);
		}
    }

    public void gostart(){
        anim.SetTrigger(onHash);
    }
}
