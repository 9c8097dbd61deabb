// Stand-in for the AdMob ad service (GoogleMobileAds.Api): no ads are served here; a banner's request is written to the console.
using System;

namespace GoogleMobileAds.Api {
	public enum AdSize { SmartBanner }

	public enum AdPosition { Top }

	public class AdRequest {
		public class Builder {
			public virtual AdRequest Build () {
				return new AdRequest();
			}
		}
	}

	public class BannerView {
		string adUnitId;
		AdSize size;
		AdPosition position;

		public BannerView (string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public virtual void LoadAd (AdRequest request) {
			Console.WriteLine("AdMob " + size + " banner " + adUnitId + " at the " + position);
		}
	}
}
