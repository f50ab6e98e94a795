namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions available for a <code>BannerView</code>.
    /// </summary>
    public enum AdPosition
    {
        /// <value>Position defining the top of the screen.</value>
        Top = 0,

        /// <value>Position defining the bottom of the screen.</value>
        Bottom = 1,

        /// <value>Position defining the top left of the screen.</value>
        TopLeft = 2,

        /// <value>Position defining the top right of the screen.</value>
        TopRight = 3,

        /// <value>Position defining the bottom left of the screen.</value>
        BottomLeft = 4,

        /// <value>Position defining the bottom right of the screen.</value>
        BottomRight = 5,
    }
}
