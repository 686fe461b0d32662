namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The different types of native ads that can be returned in an
    /// AdLoader.OnAdLoadedEvent.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native custom template ad.
        /// </summary>
        CustomTemplate
    };
}
