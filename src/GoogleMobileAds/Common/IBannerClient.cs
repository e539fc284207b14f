namespace GoogleMobileAds.Common
{
    using System;
    using UnityEngine;
    using GoogleMobileAds.Api;

    // This is the interface that defines the communication between the C# code
    // and the underlying platform-specific implementations.
    internal interface IBannerClient
    {
        /// <summary>
        /// Raised by the platform implementation, possibly after LoadAd has returned.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // BannerView Constructor.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // BannerView methods.
        void LoadAd(AdRequest request);

        /// <summary>
        /// Show and hide act on the view made by CreateBannerView, so that must run first.
        /// </summary>
        void ShowBannerView();

        void HideBannerView();

        /// <summary>
        /// Releases the native view. No other method should follow it.
        /// </summary>
        void DestroyBannerView();
    }
}
