using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// IGoogleMobileAdsInterstitialClient defines a contract that an
    /// interstitial client object should implement.  It hides the
    /// actual client object that is used to communicate with the ad inventory.
    /// This provides a consistent interface for the plugin to interact with the
    /// underlying client objects regardless of the platform that is being used.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates the ad for a unit id; LoadAd fetches it and IsLoaded should be true before
        /// ShowInterstitial.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
        /// <summary>
        /// Passes the billing key along with the listener that gets purchase events.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
