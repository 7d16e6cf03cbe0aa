/*
 * Initializes the Google Mobile Ads SDK once, when the scene starts.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class mobileinit : MonoBehaviour 
{
	
	void Start () {

		string appId = "YOUR_ADMOB_APP_ID";

		MobileAds.Initialize(appId);


	}
	

	void Update () {
		
	}
}
