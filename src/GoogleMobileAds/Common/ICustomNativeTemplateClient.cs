namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    // The client used for interacting with CustomNativeTemplateAd.
    public interface ICustomNativeTemplateClient
    {
        // Gets the template identifier string of this ad.
        //
        // @return The template id as set in the constructor.
        string GetTemplateId();

        // Gets the image asset for the specified key.
        //
        // @param assetName the identifying name of the asset.
        // @return The image if found in the cache, null otherwise.
        byte[] GetImageByteArray(string key);

        // Gets a list of all available asset names in this ad.
        //
        // @return A list of all asset names in this ad.
        List<string> GetAvailableAssetNames();

        // Gets the string asset for the specified key.
        //
        // @param assetName the identifying name of the asset.
        // @return The string asset if found, null otherwise.
        string GetText(string key);

        // Called when any View other than image or video is clicked. This is
        // an additional signal to the AdController that the user has clicked on
        // items outside of the media view. Clicks on the image or the video
        // asset are detected automatically and call AdListener.onAdClicked
        // without this method requiring to be called.
        //
        // @param assetName the identifying name of the asset.
        void PerformClick(string assetName);

        // Called when the ad is recorded to be an impression.
        //
        // This version of recordImpression is useful for native express ads,
        // which typically have an impression URL returned along with the
        // ad response. Even if recordImpression is subsequently called,
        // only one impression is counted.
        void RecordImpression();
    }
}
