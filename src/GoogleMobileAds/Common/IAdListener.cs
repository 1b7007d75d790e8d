namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for Google Mobile Ad listener events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad is received.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad cannot be loaded.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad is opened.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when the ad is about to close.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the ad is closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad click causes the user to leave the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}
