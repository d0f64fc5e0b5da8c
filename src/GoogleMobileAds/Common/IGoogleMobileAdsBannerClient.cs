namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Google mobile ad native SDK module client interface.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create the banner view.
        /// </summary>
        /// <param name="adUnitId">Tha adUnitId indicates where the ad should come from in Google
        /// systems.</param>
        /// <param name="adSize">The size of the ad.</param>
        /// <param name="position">Describes the desired position of the ad.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Load the ad with ad request parameters.
        /// </summary>
        /// <param name="request">The AdRequest to use to make the ad request.</param> 
        void LoadAd(AdRequest request);

        /// <summary>
        /// Display the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hide the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroy the banner view and free all the resources used by the ad instance.
        /// </summary>
        void DestroyBannerView();
    }
}
