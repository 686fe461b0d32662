using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Same five lifecycle events as IInterstitialClient. AdSize here resolves through
    /// GoogleMobileAds.Api, not AudienceNetwork.AdSize, whose namespace this file does not import.
    /// </summary>
    public interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create a NativeExpressAdView object at a predefined position.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
            AdPosition position);

        // Create a NativeExpressAdView object positioned with absolute coordinates.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
            int x, int y);

        // Loads a NativeExpressAdView.
        void LoadAd(AdRequest request);

        // Show the NativeExpressAdView in the pending view hierarchy.
        void ShowNativeExpressAdView();

        // Hide the NativeExpressAdView from view.
        void HideNativeExpressAdView();

        // Destroys the native express ad view.
        void DestroyNativeExpressAdView();
    }
}
