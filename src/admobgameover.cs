/*
 * Shows ads when the bird scripts ask for them. It loads an interstitial at start, and on each
 * OnGUI pass it checks the reklam flag of the five BirdScript singletons. For each flag that is
 * set, it clears the flag, creates and shows a bottom banner, and starts a coroutine that waits
 * for the interstitial to load before showing it. Closing an interstitial triggers loading a fresh
 * one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

public class admobgameover : MonoBehaviour {

	public static admobgameover instance;

	private InterstitialAd reklamObjesi;
	  public static BannerView bannerView;


	void Start () {
		YeniReklamAl (null, null);
	}
	/// <summary>
	/// OnGUI can run several times a frame, so each flag is cleared before acting to make one
	/// request produce one banner and one show.
	/// </summary>
	void OnGUI(){
		if (BirdScript.instance != null && BirdScript.instance.reklam) {
			BirdScript.instance.reklam = false;
			RequestBanner();
			StartCoroutine (ReklamiGoster ());
		}
		if (BirdScript2.instance != null && BirdScript2.instance.reklam) {
			BirdScript2.instance.reklam = false;
			RequestBanner();
			StartCoroutine (ReklamiGoster ());
		}
		if (BirdScript3.instance != null && BirdScript3.instance.reklam) {
			BirdScript3.instance.reklam = false;
			RequestBanner();
			StartCoroutine (ReklamiGoster ());
		}
		if (BirdScript4.instance != null && BirdScript4.instance.reklam) {
			BirdScript4.instance.reklam = false;
			RequestBanner();
			StartCoroutine (ReklamiGoster ());
		}
		if (BirdScript5.instance != null && BirdScript5.instance.reklam) {
			BirdScript5.instance.reklam = false;
			RequestBanner();
			StartCoroutine (ReklamiGoster ());
		}

	}
	IEnumerator ReklamiGoster(){
		// Checks once per frame and keeps waiting for as long as the ad has not loaded.
		while (!reklamObjesi.IsLoaded ()) {
			yield return null;
		}
		reklamObjesi.Show ();
	}
		/// <summary>
		/// Its event-handler signature lets it both do the first load, called with nulls, and
		/// handle OnAdClosed; the old ad is destroyed before being replaced.
		/// </summary>
		public void YeniReklamAl(object sender, System.EventArgs args)
		{
			if (reklamObjesi != null) {
				reklamObjesi.Destroy ();
			}
			reklamObjesi = new InterstitialAd ("ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID");
			reklamObjesi.OnAdClosed += YeniReklamAl;

			AdRequest request = new AdRequest.Builder().Build();
			reklamObjesi.LoadAd(request);

		}
/// <summary>
/// bannerView is static and starts out null, so RequestBanner must have run before this is called.
/// </summary>
public void closeBanner(){
		bannerView.Hide();
	}


	private void RequestBanner()
	{
		string adUnitId  = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";	

		if (bannerView != null) {
			bannerView.Destroy ();
		}
		// Create a 320x50 banner at the bottom of the screen.
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);
		// Each call destroys the previous banner, even one from an earlier scene, and creates the
		// new BannerView that closeBanner hides.
		bannerView.Show();
	}

}
