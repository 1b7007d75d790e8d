namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The result of an In-App purchase, passed to your
    /// <c>IInAppPurchaseHandler</c>.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Finishes the In-App purchase.
        ///
        /// This function should only be called after you have confirmed
        /// that the user has received the product you are selling.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product ID associated with the In-App purchase.
        /// </summary>
        string ProductId { get; }
    }
}
