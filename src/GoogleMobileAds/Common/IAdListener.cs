/*
 * Declares one callback per ad event: loaded, failed to load, opened, closing, closed and left the
 * application.
 */
namespace GoogleMobileAds.Common
{
    // AdMob adapter listener generic interface.
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
