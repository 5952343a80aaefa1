/*
 * Checks the ads shown after a death and the main menu's level select, panels, language,
 * leaderboard and selection log. The ad and leaderboard calls report by printing lines, so tests
 * run them inside Play.Printed and read the captured text. Interstitial reads the Ads component's
 * private field by reflection to tell when the ad object is replaced, and Open reads whether a
 * level button is interactable.
 */
using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The ads after a game over, and the menu's level select, panels, language, leaderboard and selection.
public class MenuTests {

	static InterstitialAd Interstitial () {
		FieldInfo field = typeof (admobgameover).GetField ("reklamObjesi", BindingFlags.Instance | BindingFlags.NonPublic);
		return (InterstitialAd) field.GetValue (Scenes.objects["Ads"].GetComponent<admobgameover> ());
	}

	/// <summary>
	/// Counting matching lines instead of checking Contains makes a repeated request or show fail.
	/// </summary>
	static int Lines (string printed, string part) {
		return Array.FindAll (printed.Split ('\n'), line => line.Contains (part)).Length;
	}

	static bool Open (int level) {
		return Scenes.objects["LvL" + level].GetComponent<Button> ().interactable;
	}

	/// <summary>
	/// The first frame loads an interstitial, and a death within 0.1 s requests one banner, shows
	/// the interstitial once, then holds a new one that is already loaded.
	/// </summary>
	[Theory]
	[MemberData (nameof (LevelTests.Levels), MemberType = typeof (LevelTests))]
	public void ADeathRequestsABannerAndShowsTheLoadedInterstitialOnceThenLoadsANewOne (int n) {
		Play.Run (n);
		UnityPlayer.Frame ();
		InterstitialAd first = Interstitial ();
		Assert.True (first.IsLoaded ());

		string printed = Play.Printed (() => {
			Scenes.Touch ("Bird0", "Obstacles");
			UnityPlayer.Frames (0.1f);
		});
		Assert.Equal (1, Lines (printed, "banner ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID requested"));
		Assert.Equal (1, Lines (printed, "interstitial ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID shown"));
		Assert.NotSame (first, Interstitial ());
		Assert.True (Interstitial ().IsLoaded ());

		// A second death hides the old banner and puts a new shown one in the static field, and
		// closeBanner hides that current one.
		BannerView banner = admobgameover.bannerView;
		Assert.True (banner.shown);
		Scenes.Script ("GameplayController").RestartGame ();
		Scenes.Click ("startedButton");
		Scenes.Touch ("Bird0", "Obstacles");
		UnityPlayer.Frame ();
		Assert.False (banner.shown);
		Assert.True (admobgameover.bannerView.shown);
		Scenes.objects["Ads"].GetComponent<admobgameover> ().closeBanner ();
		Assert.False (admobgameover.bannerView.shown);
	}

	/// <summary>
	/// A fresh save opens only level 1, and after each change the menu scene is reloaded so its
	/// buttons read the saved stars.
	/// </summary>
	[Fact]
	public void TheLevelSelectOpensEachLevelAfterOneWithStarsShowsThemAndItsButtonLoadsTheLevel () {
		Play.Menu ();
		Assert.True (Open (1));
		for (int level = 2; level <= 10; level++) {
			Assert.False (Open (level));
		}

		for (int stars = 1; stars <= 3; stars++) {
			for (int level = 1; level <= 10; level++) {
				PlayerPrefs.SetInt ("Level" + level, stars);
			}
			SceneManager.LoadScene ("MainMenu");
			UnityPlayer.Frame ();
			for (int level = 1; level <= 10; level++) {
				Assert.True (Open (level));
				Assert.Equal (stars, Scenes.Count ("SLvL" + level + "_", 3));
				Assert.True (level == 1 || !Scenes.Shown ("SLvL" + level + "_3"));
			}
		}

		// The LvL2 button loads level 2, whose bird runs BirdScript2.
		Scenes.Click ("LvL2");
		Assert.IsType<BirdScript2> (Scenes.Script ("Bird0"));
	}

	/// <summary>
	/// Level 3 opens because level 2 has stars; level 4 stays closed although it has 3 because
	/// level 3 has none, so its stars are not shown. Season two shows at 25 total stars, not at 24.
	/// </summary>
	[Fact]
	public void TheChainStopsAtTheFirstLevelWithoutStarsAndSeasonTwoNeedsTwentyFiveStars () {
		Play.Menu ();
		PlayerPrefs.SetInt ("Level1", 3);
		PlayerPrefs.SetInt ("Level2", 2);
		PlayerPrefs.SetInt ("Level4", 3);
		PlayerPrefs.SetInt ("Stars", 24);
		SceneManager.LoadScene ("MainMenu");
		UnityPlayer.Frame ();
		Assert.True (Open (3));
		Assert.False (Open (4));
		Assert.False (Open (5));
		Assert.Equal (0, Scenes.Count ("SLvL4_", 3));
		Assert.True (Scenes.Shown ("SLvL4_3"));
		Assert.False (Scenes.Shown ("Szn2"));

		PlayerPrefs.SetInt ("Stars", 25);
		SceneManager.LoadScene ("MainMenu");
		UnityPlayer.Frame ();
		Assert.True (Scenes.Shown ("Szn2"));
	}

	/// <summary>
	/// Rows name a SettingsController open and close method, called by reflection, with the panel
	/// and its in and out animations; the panel stays through 0.98 s and is off one frame later,
	/// about a second after closing.
	/// </summary>
	[Theory]
	[InlineData ("openSettingPanel", "CloseSettingPanel", "SettingPanel", "SettingMenuAnim", "SettingMenuAnimOut")]
	[InlineData ("openInfoPanel", "CloseInfoPanel", "InfoPanel", "InfoMenuAnim", "InfoMenuAnimOut")]
	[InlineData ("OpenShopPanel", "CloseShop", "ShopPanel", "ShopMenuAnim", "ShopMenuAnimOut")]
	[InlineData ("OpenPlayPanel", "ClosePlayPanel", "PlayPanel", "LevelsMenuAnim", "LevelsMenuAnimOut")]
	[InlineData ("openCoinShopPanel", "CloseCoinShopPanel", "CoinShopPanel", "CoinShopPanelAnim", "CoinShopPanelOutAnim")]
	public void AMenuPanelOpensWithItsAnimationAndTurnsOffASecondAfterItsOutAnimation (string open, string close, string panel, string animation, string outAnimation) {
		Play.Menu ();
		Animator animator = Scenes.objects[panel].GetComponent<Animator> ();
		typeof (SettingsController).GetMethod (open).Invoke (SettingsController.instance, null);
		Assert.True (Scenes.Shown (panel));
		Assert.Equal (animation, animator.played[^1]);

		typeof (SettingsController).GetMethod (close).Invoke (SettingsController.instance, null);
		Assert.Equal (outAnimation, animator.played[^1]);
		UnityPlayer.Frames (0.98f);
		Assert.True (Scenes.Shown (panel));
		UnityPlayer.Frame ();
		Assert.False (Scenes.Shown (panel));
	}

	/// <summary>
	/// A shop opened from the level menu returns to the level panel when closed, even though that
	/// panel was closed meanwhile.
	/// </summary>
	[Fact]
	public void TheCoinShopOpenedFromTheLevelMenuClosesBackToTheLevelPanel () {
		Play.Menu ();
		SettingsController.instance.OpenPlayPanel ();
		SettingsController.instance.LvlMenuOpenShopPanel ();
		SettingsController.instance.ClosePlayPanel ();
		UnityPlayer.Frames (1f);
		Assert.False (Scenes.Shown ("PlayPanel"));

		SettingsController.instance.CloseShop ();
		UnityPlayer.Frames (1f);
		Assert.True (Scenes.Shown ("PlayPanel"));
		Assert.False (Scenes.Shown ("CoinShopPanel"));
	}

	/// <summary>
	/// The Turkish button saves 2 and the English one 1, and the settings title follows on the next
	/// frame.
	/// </summary>
	[Fact]
	public void TheLanguageButtonsSaveTheChoiceAndTheSettingsTitleFollows () {
		Play.Menu ();
		Scenes.Script ("Languages").TrButton ();
		UnityPlayer.Frame ();
		Assert.Equal (2, GameController.instance.Getlng ());
		Assert.Equal ("Ayarlar", Scenes.Text ("SettingsText"));

		Scenes.Script ("Languages").EngButton ();
		UnityPlayer.Frame ();
		Assert.Equal (1, GameController.instance.Getlng ());
		Assert.Equal ("Settings", Scenes.Text ("SettingsText"));
	}

	/// <summary>
	/// Play.Menu runs inside the capture because loading the menu itself configures Play Games and
	/// asks for sign-in.
	/// </summary>
	[Fact]
	public void TheMenuSignsInToPlayGamesAndTheLeaderboardTakesScoresAndOpens () {
		string printed = Play.Printed (() => {
			Play.Menu ();
			Scorboardgoogleplay.AddScoreToLeaderboard (230);
			Scenes.Script ("Leaderboard").ScorBoardPre ();
		});
		Assert.Contains ("Play Games: configured", printed);
		Assert.Contains ("Play Games: activated as the Social platform", printed);
		Assert.Contains ("Social: sign-in asked", printed);
		Assert.Contains ("report score 230 to leaderboard " + GPGSIds.leaderboard_fish_hunter_bird_scoreboard, printed);
		Assert.Contains ("Social: show the leaderboard", printed);
	}

	/// <summary>
	/// The selection log prints exactly the selected object's name.
	/// </summary>
	[Fact]
	public void TheMenuSelectionLogsTheSelectedObjectsName () {
		Play.Menu ();
		EventSystem.current.SetSelectedGameObject (Scenes.objects["LvL3"]);
		string printed = Play.Printed (() => Scenes.Script ("SelectPlay").selectPlayMenu ());
		Assert.Equal ("LvL3", printed.Trim ());
	}
}
