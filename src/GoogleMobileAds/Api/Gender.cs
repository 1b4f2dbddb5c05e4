namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumerates gender supported by Google Mobile Ads.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female.
        /// </summary>
        Female = 2
    }
}
