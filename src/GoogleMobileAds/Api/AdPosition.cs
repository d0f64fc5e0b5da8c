namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner ad's position on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner placement along the screen edge.
        /// </summary>
        Top,
        Bottom,
    }
}
