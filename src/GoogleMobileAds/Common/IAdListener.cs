namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Callbacks that Google mobile ad native SDK can invoke.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Callback function that indicates an ad has been loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Callback function for when an ad fails to load.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Callback function for when an ad is clicked and a dialog appears on screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Callback function for when the dialog is about to close, restoring the app to the foreground.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Callback function for when the dialog has closed, and the app has resumed the foreground.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Callback function for when the ad was clicked and the user is about to be taken out of the app.
        /// </summary>
        void FireAdLeftApplication();
    }
}
