namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the position for an AdView on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Corners and edges where an ad view can be anchored.
        /// </summary>
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight
    }
}
