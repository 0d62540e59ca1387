namespace GoogleMobileAds.Common
{
    // This interface is internal and is not meant to be instantiated by developers.
    internal interface IAdListener
    {
        void FireAdLoaded();

        /// <summary>
        /// Carries the failure reason as a message string.
        /// </summary>
        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
