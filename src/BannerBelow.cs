/*
 * Initializes the ads SDK and requests a smart banner docked to the bottom of the screen.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class BannerBelow : MonoBehaviour {

	private BannerView bannerView;
	/// <summary>
	/// This flag is static, so it survives new instances of this script. Only the first Start
	/// requests a banner, while Initialize still runs every time.
	/// </summary>
	static bool bannerCreated = false;

	void Start () {

		string _appId = "ca-app-pub-0000000000000000~0000000000";
		MobileAds.Initialize (_appId);
		if (!bannerCreated) {
			RequestBanner ();
			bannerCreated = true;
		}
	}


	private void RequestBanner ()
	{
		string _adUnitId = "ca-app-pub-0000000000000000/2222222222";
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView = new BannerView (_adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		bannerView.LoadAd (request);
	}



}
