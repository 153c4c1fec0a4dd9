// Stand-in for the ads plugin types that src/GoogleMobileAds names; the ad service is not rebuilt.
namespace GoogleMobileAds.Api {
	public class AdSize {
	}

	public class AdRequest {
	}
}
