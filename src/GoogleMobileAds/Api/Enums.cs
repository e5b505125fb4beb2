namespace GoogleMobileAds.Api
{
    // Position where the ad is placed.
    public enum AdPosition
    {
        /// <summary>
        /// Values are implicit, 0 to 6, so inserting or reordering a member shifts every later
        /// value.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    }

    // The gender of a user.
    public enum Gender
    {
        // Android only: has the same value as GENDER_UNKNOWN.
        // iOS only: has the same value as kGADGenderUnknown.
        Unknown = 0,


        // Has the same value as GENDER_MALE used by Android and kGADGenderMale
        // used by iOS.
        Male = 1,

        // Has the same value as GENDER_FEMALE used by Android and
        // kGADGenderFemale used by iOS.
        Female = 2
    }

    // Ad format for a native ad.
    public enum NativeAdType
    {
        // iOS only: has the same value as
        // GADAdLoaderAdTypeNativeCustomTemplate.
        CustomTemplate
    }
}
