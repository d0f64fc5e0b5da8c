namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Google mobile ads native SDK module client interface.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Create the interstitial ad with native SDK.
        /// </summary>
        /// <param name="adUnitId">The adUnitId indicates where the ad should come from in Google systems.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Load the ad with ad request parameters.
        /// </summary>
        /// <param name="request">An <see cref="GoogleMobileAds.Api.AdRequest"/> to make the ad request.</param>
        void LoadAd(AdRequest request); 

        /// <summary>
        /// Indicates if an interstitial ad has been successfully loaded and is currently available to be shown.
        /// </summary>
        /// <returns>Whether the ad is loaded.</returns>
        bool IsLoaded(); 

        /// <summary>
        /// Show the interstitial ad on screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroy the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
