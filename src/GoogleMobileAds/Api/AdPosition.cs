namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position at which banner ads are placed on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Ad is placed at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Ad is placed at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Ad is placed on the top-left of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Ad is placed on the top-right of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Ad is placed on the bottom-left of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Ad is placed on the bottom-right of the screen.
        /// </summary>
        BottomRight = 5
    }
}
