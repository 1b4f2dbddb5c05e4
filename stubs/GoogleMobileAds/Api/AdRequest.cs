/*
 * Part of the ad service stand-in (the ad service's plug-in can't be had here).
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A request for an ad, with no targeting.
    /// </summary>
    public class AdRequest
    {
    }
}
