using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface contains all the methods necessary to call into the native Android/iOS SDKs
    /// for the purposes of handling interstitial ads.
    /// </summary>
    interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitial ad. This method should construct the underlying object i.e.
        /// in Android it should call InterstitialAd.<init>(Context context) with the appropriate
        /// context. In addition it should also call setInterstitialAdKey(String adKey).
        ///
        /// It will call the underlying function:
        /// com.google.unity.ads.GUInterstitialAd()
        ///
        /// And it will call GUInterstitialAd.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID for the interstitial ad</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad request for an interstitial ad.
        /// </summary>
        /// <param name="request"></param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Method to test whether ad is loaded or not.
        /// </summary>
        /// <returns>Returns true if ad is loaded, false otherwise</returns>
        bool IsLoaded();

        /// <summary>
        /// Attempts to show the interstitial ad if it is loaded.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// The ad client should immediately destroy the underlying interstitial ad object along with any other
        /// data here for cleanup purposes.
        /// </summary>
        void DestroyInterstitial();
    }
}
