namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The user's gender, if known.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so it is the default value.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
