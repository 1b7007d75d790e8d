using System.Linq;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implement this interface to handle In-App purchases
    /// initiated from an InterstitialAd.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Called when an In-App purchase has finished.
        /// </summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Called to check whether a purchase of the given SKU is valid.
        /// Return <c>true</c> if you are expecting this purchase.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// The Android Public Key used for application billing.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
