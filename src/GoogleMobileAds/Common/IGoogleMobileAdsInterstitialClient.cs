using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // InterstitialAd API.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial with the given ad unit ID. Call this function
        // before calling any other ad methods.
        void CreateInterstitialAd(string adUnitId);

        // Starts loading an interstitial ad.
        void LoadAd(AdRequest request);

        // Returns true if an interstitial ad has loaded.
        bool IsLoaded();

        // Displays the previously loaded interstitial ad.
        void ShowInterstitial();

        // Destroys an interstitial ad and releases associate resources.
        void DestroyInterstitial();

        /// <summary>
        /// Links purchase callbacks and the Android public key to the interstitial client.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }

    /// <summary>
    /// Bridges platform purchase callbacks to the app's handler.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Returns whether the purchased SKU should be accepted.
        /// </summary>
        bool FireIsValidPurchase(string sku);
    }
}
