/*
 * Declares callback delegate types for rewarded video, interstitial, native and banner-view ads,
 * plus the AdSize enum. Each ad kind gets four delegates: a public pair that takes nothing or an
 * error string, and an internal pair with the same shape that adds an int uniqueId first. The
 * delegates hold no logic themselves.
 */
using UnityEngine;

namespace AudienceNetwork {
    public delegate void FBRewardedVideoAdBridgeCallback();
    public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);
    /// <summary>
    /// Matches the public callback above, with an int uniqueId added as the only parameter.
    /// </summary>
    internal delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);
    internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);

    public delegate void FBInterstitialAdBridgeCallback();
    public delegate void FBInterstitialAdBridgeErrorCallback(string error);
    internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);
    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);

    public delegate void FBNativeAdBridgeCallback();
    public delegate void FBNativeAdBridgeErrorCallback(string error);
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);

    public delegate void FBAdViewBridgeCallback();
    public delegate void FBAdViewBridgeErrorCallback(string error);
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);
    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);

    /// <summary>
    /// Gets a single bool that tells whether validation succeeded.
    /// </summary>
    public delegate void FBNativeAdHandlerValidationCallback(bool success);

    /// <summary>
    /// Declared order gives BANNER_HEIGHT_50 the value 0, so it is the default AdSize.
    /// </summary>
    public enum AdSize { 
        BANNER_HEIGHT_50, 
        BANNER_HEIGHT_90, 
        RECTANGLE_HEIGHT_250 
    };
}
