using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// IGoogleMobileAdsBannerClient defines a contract that a banner client object
    /// should implement.  It hides the actual client object that is used to
    /// communicate with the ad inventory.  This
    /// provides a consistent interface for the plugin to interact with the
    /// underlying client objects regardless of the platform that is being used.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create must come before load, show, hide or destroy act on a view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
