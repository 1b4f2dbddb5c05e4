namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdView position on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the ad at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Positions the ad at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positions the ad in the top left corner.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positions the ad in the top right corner.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positions the ad in the bottom left corner.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positions the ad in the bottom right corner.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Positions the ad in the center of the screen.
        /// </summary>
        Center
    }
}
