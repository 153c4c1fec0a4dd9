using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Banner API.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner with the given ad unit ID. Call this function
        // before calling any other ad methods.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Starts loading a banner ad.
        void LoadAd(AdRequest request);

        // Displays the previously loaded banner ad.
        void ShowBannerView();

        // Hides the banner ad, but doesn't destroy it.
        void HideBannerView();

        // Destroys the banner and releases associated resources.
        void DestroyBannerView();
    }
}
