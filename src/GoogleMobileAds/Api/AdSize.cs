namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The size of a banner ad.
    /// </summary>
    public class AdSize
    {
        /// <summary>
        /// A banner as wide as the screen.
        /// </summary>
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        private readonly string name;

        private AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
