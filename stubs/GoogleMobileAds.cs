// Stand-in for the Google Mobile Ads Unity plug-in (it can't be had here): no network, no ads. A banner
// prints that it was requested; an interstitial is loaded at once and prints when it is shown.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public enum AdSize { Banner }

	public enum AdPosition { Top }

	public class BannerView {
		readonly string adUnitId;
		readonly AdSize size;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd (AdRequest request) {
			Console.WriteLine ($"GoogleMobileAds: banner {adUnitId} ({size}) requested at the {position}");
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			Console.WriteLine ($"GoogleMobileAds: interstitial {adUnitId} shown");
		}
	}
}
