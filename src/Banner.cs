/*
 * Initializes the mobile ads SDK on Start, then requests one interstitial ad. The ad is kept in
 * the public `interstitial` field, which FailedScript reads to show it.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class Banner : MonoBehaviour {

	public InterstitialAd interstitial;

	public void Start ()
	{
		string _appId = "ca-app-pub-0000000000000000~0000000000";
		MobileAds.Initialize (_appId);
		RequestInterstitial ();
	}

	public void RequestInterstitial ()
	{
		string _interstitialId = "ca-app-pub-0000000000000000/1111111111";
		interstitial = new InterstitialAd (_interstitialId);

		AdRequest request = new AdRequest.Builder ().Build ();

		// Loading runs in the background, so the print below happens once the request is sent, not
		// once the ad is ready.
		interstitial.LoadAd (request);
		print ("Adds loaded");
	}

}
