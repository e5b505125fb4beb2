// Stand-in for the ad plug-in: the classes that the scripts call, with no network. Loads succeed
// at once, and what would be shown is printed.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize (string appId) { }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class AdSize
	{
		public static AdSize SmartBanner => new AdSize ();

		public override string ToString () => "smart banner";
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) => this.adUnitId = adUnitId;

		/// <summary>
		/// With the Google Mobile Ads plug-in, IsLoaded stays false until an ad has come back from
		/// the network; here it turns true on the call.
		/// </summary>
		public void LoadAd (AdRequest request) => loaded = true;
		public bool IsLoaded () => loaded;
		public void Show () => Console.WriteLine ($"Interstitial ad {adUnitId} shows");
		public void Destroy () => loaded = false;
	}

	public class BannerView
	{
		string adUnitId;
		AdSize adSize;
		AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd (AdRequest request) => Console.WriteLine ($"Banner ad {adUnitId} ({adSize}) at {position}");
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd ();

		public void LoadAd (AdRequest request, string adUnitId) => Console.WriteLine ($"Rewarded video ad {adUnitId} requested");
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}
