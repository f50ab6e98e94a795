using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface contains all the ad lifecycle notifications that may be fired by the native SDKs.
    ///
    /// In the case of banners, these methods will be hooked up to the similarly named methods in
    /// com.google.android.gms.ads.AdListener or the equivalent methods for IOS
    ///
    /// In the case of interstitials, you probably want to hook up these methods to
    /// com.google.android.gms.ads.InterstitialAdListener or the equivalent methods in IOS
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Call this method when an ad finished loading in DFP.  Then you getPlacementId
        /// many more optional methods.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// This method is invoked when an ad request fails.
        /// </summary>
        /// <param name="message"></param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// This method is invoked when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// This method is invoked when an ad is about to close i.e. do any cleanup up you might need
        /// to do here.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// This method is invoked when an ad is closed and the overlay is removed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// This method is invoked when the user navigates away from application e.g. by tapping on
        /// an ad. This method will be followed by fireAdClosing.
        /// </summary>
        void FireAdLeftApplication();
    }
}
