/*
 * Contract for a platform ad loader: LoadAd starts a request, and the outcome arrives through the
 * failure or custom-native events.
 */
using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // The client for loading ads.
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

      
        void LoadAd(AdRequest request);
    }
}
