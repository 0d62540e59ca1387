using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A full-screen ad, loaded ahead and shown when the game asks.
    /// </summary>
    public class InterstitialAd : IAdListener
    {
        private IGoogleMobileAdsInterstitialClient client;

        /// <summary>
        /// Raised when the viewer has closed the ad.
        /// </summary>
        public event EventHandler<EventArgs> AdClosed;

        /// <summary>
        /// Creates the ad on the phone's ad client, which reports back to this object.
        /// </summary>
        public InterstitialAd(string adUnitId)
        {
            client = new AdSdkClient(this);
            client.CreateInterstitialAd(adUnitId);
        }

        /// <summary>
        /// Requests an ad to show later.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        /// <summary>
        /// Shows the ad if one is loaded.
        /// </summary>
        public void Show()
        {
            client.ShowInterstitial();
        }

        /// <summary>
        /// Destroys the ad on the phone's ad client.
        /// </summary>
        public void Destroy()
        {
            client.DestroyInterstitial();
        }

        void IAdListener.FireAdLoaded()
        {
        }

        void IAdListener.FireAdFailedToLoad(string message)
        {
        }

        void IAdListener.FireAdOpened()
        {
        }

        void IAdListener.FireAdClosing()
        {
        }

        void IAdListener.FireAdClosed()
        {
            if (AdClosed != null)
            {
                AdClosed(this, EventArgs.Empty);
            }
        }

        void IAdListener.FireAdLeftApplication()
        {
        }
    }
}
