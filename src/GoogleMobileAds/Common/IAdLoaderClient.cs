/*
 * Defines an ad loader that takes a request and reports either a load failure or a loaded custom
 * native template ad through its events.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
