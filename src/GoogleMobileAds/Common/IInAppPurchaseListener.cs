using GoogleMobileAds.Api;
using System.Linq;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// IInAppPurchaseListener defines an interface that can be used to
    /// forward In-App purchase events from the native layer.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
        /// <summary>
        /// Returns whether the given SKU purchase is expected.
        /// </summary>
        bool FireIsValidPurchase(string sku);
    }
}
