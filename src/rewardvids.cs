/*
 * Loads and shows a Google Mobile Ads rewarded video through the shared RewardBasedVideoAd
 * instance. Loading starts when something tagged "rewardload" enters this object's trigger. The
 * load event shows loadbox, and a granted reward shows rewardbox.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class rewardvids : MonoBehaviour {
	
	private RewardBasedVideoAd rewardBasedVideoAd;


	public int loadingcount;

	public GameObject rewardbox;
	public GameObject loadbox;

	void Start () {


		this.rewardBasedVideoAd = RewardBasedVideoAd.Instance;

		// Handlers are attached once in Start to a shared instance, so each rewardvids in the
		// scene adds its own copy, and takes it off again in OnDestroy.
		rewardBasedVideoAd.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
		rewardBasedVideoAd.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
		rewardBasedVideoAd.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
		rewardBasedVideoAd.OnAdStarted += this.HandleRewardBasedVideoStarted;
	}

	void Update () {
		
	}

	void OnDestroy () {
		rewardBasedVideoAd.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
		rewardBasedVideoAd.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
		rewardBasedVideoAd.OnAdLeavingApplication -= this.HandleRewardBasedVideoLeftApplication;
		rewardBasedVideoAd.OnAdStarted -= this.HandleRewardBasedVideoStarted;
	}



	/// <summary>
	/// Requests an ad; the result arrives later through HandleRewardBasedVideoLoaded, which enables
	/// loadbox.
	/// </summary>
	public void loadrewardad()
	{

		string adUnitId = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";


		rewardBasedVideoAd.LoadAd(new AdRequest.Builder().Build(), adUnitId);
	}

	/// <summary>
	/// Does nothing if no ad has finished loading yet.
	/// </summary>
	public void showreward()
	{
		if (rewardBasedVideoAd.IsLoaded ()) {
			rewardBasedVideoAd.Show();
		}
	}


	/// <summary>
	/// Runs only when the SDK grants the reward, not when the video merely starts.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{


		rewardbox.SetActive (true);

	}

	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{

		loadbox.SetActive (true);
	}

	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
	}

	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
	}





	/// <summary>
	/// Needs Unity trigger physics: this collider set as a trigger, and a Rigidbody on one of the
	/// two objects.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		
		if (other.tag == "rewardload") 
		{
			loadrewardad ();
		}

	}

}
