namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumerates Google Mobile Ads native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native custom template ad type.
        /// </summary>
        CustomTemplate = 0
    }
}
