namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Used for what position the BannerView will appear.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner placement; only screen top or bottom is offered.
        /// </summary>
        Top,
        Bottom
    }
}
