/*
 * Runs the loading screen on a timer. It shows a banner ad at start and once in each of three
 * one-second windows. After 30 seconds it switches to the selection screen.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class loadingscript : MonoBehaviour {

	public GameObject loadscreen;
	public GameObject selectscreen;
	public GameObject level1button;
	public GameObject SHOPbutton;
	public GameObject playerbuttonsbox;

	public float timeleft;

	public int count;

	void Start () {

		adsmanager.Instance.showbanner ();

	}

	void Update () {

		timeleft -= Time.deltaTime;

		// count latches each window to a single call; it is zeroed at -8 and -18 so the next
		// window can fire.
		if (timeleft < -1f && timeleft > -2f) {
			count++;
			if (count == 1) {

				adsmanager.Instance.showbanner ();

			}
		}

		if (timeleft < -8f && timeleft > -9f) {
			count = 0;
		}

		if (timeleft < -10f && timeleft > -11f) {
			count++;
			if (count == 1) {

				adsmanager.Instance.showbanner ();

			}
		}

		if (timeleft < -18f && timeleft > -19f) {
			count = 0;
		}

		if (timeleft < -20f && timeleft > -21f) {
			count++;
			if (count == 1) {

				adsmanager.Instance.showbanner ();

			}
		}


		if (timeleft < -30f) {
			loadoff ();
		}

		}

	/// <summary>
	/// Setting timeleft back to 0 restarts the same schedule, so if this component keeps running,
	/// banners and loadoff repeat every 30 seconds.
	/// </summary>
	public void loadoff()
	{
		timeleft = 0f;
		count = 0;

		selectscreen.SetActive (true);
		level1button.SetActive (true);
		SHOPbutton.SetActive (true);
		playerbuttonsbox.SetActive (true);

		loadscreen.SetActive (false);
	}

}
