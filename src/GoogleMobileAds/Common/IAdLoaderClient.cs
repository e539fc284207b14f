/*
 * Contract for ad loader clients: LoadAd starts a request, and its outcome arrives through either
 * the failure event or the custom native loaded event.
 */
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Custom Native events.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Methods invoked from scripts.
        void LoadAd(AdRequest request);
    }
}
