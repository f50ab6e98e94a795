using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface contains all the methods necessary to call into the native Android/iOS SDKs
    /// for the purposes of handling banner ads.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// This method should call the underlying java method:
        /// AdView.<init>(Activity context, int width, int height, String placementId)
        ///
        /// Other methods will pass the ad data to the SDK that will then display the
        /// ad on screen.  Second, C# builds up a reference of the underlying object,
        /// which IAdListener events should reference back to this object.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// This method is called once your Banner is fully setup, it will attempt to either
        /// fetch an ad from the network and cache an ad to display.  It will trigger fireAdLoaded
        /// if it succeeds or fireAdFailedToLoad fails.
        ///
        /// It will call the underlying method:
        /// com.google.unity.ads.GUBanner.loadAd(AdRequest adRequest)
        /// </summary>
        /// <param name="request">Ad request containig targeting and related data</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// This method is called once ad is either shown after manual arrangement in view
        /// hierarchy or once this view has been added to activity.
        ///
        /// It will call the underlying method:
        /// com.google.unity.ads.GUBanner.setVisibility(boolean isShowingAd)
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// This method is called once the ad's view needs to be hidden from the
        /// the view hierarchy.
        ///
        /// It will call the underlying method:
        /// com.google.unity.ad.GUBanner.setVisibility(boolean isShowingAd)
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// This method is called once the game knows it no longer needs the ad.  It should
        /// pass this signal to the UG SDK so it can cleanup any resources.  Once called, this
        /// banner can no longer be used.
        ///
        /// It will call the underlying function:
        /// com.google.unity.ads.GUBanner.destroy()
        /// </summary>
        void DestroyBannerView();
    }
}
