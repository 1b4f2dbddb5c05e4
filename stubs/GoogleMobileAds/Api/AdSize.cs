/*
 * Part of the ad service stand-in (the ad service's plug-in can't be had here).
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Size of a banner, in density-independent pixels.
    /// </summary>
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; private set; }
        public int height { get; private set; }
    }
}
