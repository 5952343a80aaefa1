// Stand-in for AdMob (GoogleMobileAds.Api): no ad network and no viewer here. Ads print what was asked;
// an interstitial that is shown closes at once.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public enum AdPosition {
		Bottom
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded () {
			return loaded;
		}

		/// <summary>
		/// Here OnAdClosed fires inside Show itself; in the AdMob plugin it fires only after the
		/// viewer closes the ad.
		/// </summary>
		public void Show () {
			Console.WriteLine ("Ads: interstitial " + adUnitId + " shown, then closed");
			loaded = false;
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}

		public void Destroy () {
			loaded = false;
		}
	}

	public class BannerView {
		readonly string adUnitId;

		public bool shown { get; private set; }

		public BannerView (string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			Console.WriteLine ("Ads: banner " + adUnitId + " requested");
		}

		public void Show () {
			shown = true;
			Console.WriteLine ("Ads: banner " + adUnitId + " shown");
		}

		public void Hide () {
			shown = false;
			Console.WriteLine ("Ads: banner " + adUnitId + " hidden");
		}

		public void Destroy () {
			shown = false;
			Console.WriteLine ("Ads: banner " + adUnitId + " destroyed");
		}
	}
}
