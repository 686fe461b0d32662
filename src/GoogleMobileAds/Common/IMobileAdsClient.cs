using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Takes the app id as a plain string.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Initialize the google_mobile_ads plugin.
        void Initialize(string appId);
    }
}
