/*
 * Initializes the ads SDK and requests a rewarded video on the SDK's shared singleton. This script
 * only loads the video; it never shows it.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class BannerVideo : MonoBehaviour {

	public RewardBasedVideoAd rewardBasedVideo;

	public void Start()
	{

		string _appId = "ca-app-pub-0000000000000000~0000000000";
		MobileAds.Initialize(_appId);
		 
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		RequestRewardBasedVideo ();

	}

	public void RequestRewardBasedVideo()
	{

		string _rewardBasedVideoId = "ca-app-pub-0000000000000000/3333333333";
		AdRequest request = new AdRequest.Builder().Build();
		rewardBasedVideo.LoadAd (request, _rewardBasedVideoId);

	}

}
