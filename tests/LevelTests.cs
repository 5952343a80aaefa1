/*
 * Plays each of the five levels through the Play helpers and checks what the level's scripts do to
 * the scene: start, flight, breath, fish, scoring, stars, pause, leaving, camera, drift and
 * tutorial. Play.Run clears the save, selects a bird, fades into the level and presses start, then
 * returns that bird's script as dynamic so tests can read and set Score and isAlive directly.
 * Scenes.Touch and Scenes.Click fire collisions and buttons, and UnityPlayer.Frame or Frames
 * advances simulated time. PlayerPrefs, Time.timeScale and GameController.instance are shared, so
 * each test starts from Play's reset.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// A run on each level, through its own scripts, and the rules it rests on.
public class LevelTests {

	/// <summary>
	/// MenuTests also reads this as MemberData.
	/// </summary>
	public static readonly TheoryData<int> Levels = new TheoryData<int> { 1, 2, 3, 4, 5 };

	// Each level's one, two and three star scores.
	public static readonly TheoryData<int, int, int, int> Thresholds = new TheoryData<int, int, int, int> {
		{ 1, 200, 250, 300 }, { 2, 300, 350, 400 }, { 3, 400, 450, 500 }, { 4, 500, 550, 600 }, { 5, 600, 650, 700 },
	};

	/// <summary>
	/// The order matters: index f lines up with the points array {5, 10, 15, 100} and the drift
	/// ranges, and index 3 (GoldenFish) gets its own ranges.
	/// </summary>
	static readonly string[] Fish = { "SmallGreenFish", "BigRedFish", "PurpleFish", "GoldenFish" };

	static Slider Breath () {
		return Scenes.objects["Breath"].GetComponent<Slider> ();
	}

	/// <summary>
	/// Each row pairs a level with a bird index from 0 to 2, and only the selected bird's object
	/// must be shown.
	/// </summary>
	[Theory]
	[InlineData (1, 2)]
	[InlineData (2, 1)]
	[InlineData (3, 0)]
	[InlineData (4, 2)]
	[InlineData (5, 1)]
	public void TheStartButtonShowsTheFlapButtonAndWakesTheSelectedBird (int n, int selected) {
		Play.Run (n, selected);

		Assert.False (Scenes.Shown ("startedButton"));
		Assert.True (Scenes.Shown ("FlapButton"));
		for (int b = 0; b < 3; b++) {
			Assert.Equal (b == selected, Scenes.Shown ("Bird" + b));
		}
		Assert.NotEqual (0f, Breath ().value);
		// GetValue(null) reads offsetX as a static field on that level's own CameraFollow type,
		// which Play.Script picks by suffix.
		Assert.Equal (3f, Play.Script ("CameraFollow", n).GetField ("offsetX").GetValue (null));
		Assert.Equal (1f, Time.timeScale);
	}

	[Theory]
	[MemberData (nameof (Levels))]
	public void TheBirdFliesFlapsAndTiltsAboveAndUnderWater (int n) {
		dynamic bird = Play.Run (n);
		GameObject self = Scenes.objects["Bird0"];
		Rigidbody2D body = self.GetComponent<Rigidbody2D> ();
		float x = self.transform.position.x;
		// One second of frames moves the bird 1.4 units, so its speed above water is 1.4 per
		// second.
		UnityPlayer.Frames (1f);
		Assert.Equal (x + 1.4f, self.transform.position.x, 3);

		Scenes.Click ("FlapButton");
		UnityPlayer.Frame ();
		Assert.Equal (1f, body.gravityScale);
		// A flap sets the vertical speed to 5, and one 0.02 s physics step under gravity 9.81 × 1
		// removes 0.1962, which leaves 4.8038.
		Assert.Equal (5f - 9.81f * 0.02f, body.velocity.y, 3);
		// The tilt expected is 40 × 5 / 7 ≈ 28.57 degrees for a flap speed of 5.
		Assert.Equal (40f * 5 / 7, self.transform.rotation.eulerAngles.z, 3);
		Assert.Contains ("Flap", self.GetComponent<Animator> ().triggered);
		Assert.Contains (self.GetComponent<AudioSource> ().played, clip => clip.name == "FlapClik");

		// Under water a flap only gives 3, so one step leaves 3 − 0.1962 = 2.8038.
		Scenes.Touch ("Bird0", "WaterSlow");
		Scenes.Click ("FlapButton");
		UnityPlayer.Frame ();
		Assert.Equal (3f - 9.81f * 0.02f, body.velocity.y, 3);
		x = self.transform.position.x;
		// Two seconds under water cover the same 1.4 units that one second covers above, so the
		// bird moves at half speed here, and by then it is fully tilted down to −40.
		UnityPlayer.Frames (2f);
		Assert.Equal (x + 1.4f, self.transform.position.x, 3);
		Assert.Equal (-40f, self.transform.rotation.eulerAngles.z);

		// The distance slider copies the bird's x, and the score text ends with the score after a
		// space.
		self.transform.position = new Vector3 (50, 0, 0);
		bird.Score = 15;
		UnityPlayer.Frame ();
		Assert.Equal (50f, Scenes.objects["DistanceSlider"].GetComponent<Slider> ().value);
		Assert.EndsWith (" 15", Scenes.Text ("ScoreText"));
	}

	/// <summary>
	/// Columns are level, bird, starting breath, maximum and refill per frame; breath depends on
	/// the bird: bird 0 is 1400/1500/5, bird 1 is 900/1000/3 and bird 2 is 1000/1100/4.
	/// </summary>
	[Theory]
	[InlineData (1, 0, 1400, 1500, 5)]
	[InlineData (1, 1, 900, 1000, 3)]
	[InlineData (1, 2, 1000, 1100, 4)]
	[InlineData (2, 0, 1400, 1500, 5)]
	[InlineData (3, 2, 1000, 1100, 4)]
	[InlineData (4, 2, 1000, 1100, 4)]
	[InlineData (5, 0, 1400, 1500, 5)]
	public void BreathStartsByLevelAndBirdFallsUnderWaterAndRisesAboveUpToItsMaximum (int n, int selected, int start, int max, int refill) {
		Play.Run (n, selected);
		Assert.Equal (start, Breath ().value);
		Assert.Equal (max, Breath ().maxValue);

		Scenes.Touch ("Bird" + selected, "WaterSlow");
		UnityPlayer.Frame ();
		// Each frame under water costs 3 breath: 1400 becomes 1397.
		Assert.Equal (start - 3, Breath ().value);

		Scenes.Touch ("Bird" + selected, "NoWaterSlow");
		UnityPlayer.Frame ();
		// Above water each frame adds the bird's refill, e.g. bird 1: 900 − 3 + 3 = 900; one more
		// second reaches the maximum and stops there.
		Assert.Equal (start - 3 + refill, Breath ().value);
		UnityPlayer.Frames (1f);
		Assert.Equal (max, Breath ().value);
	}

	/// <summary>
	/// Breath 6 loses 3 to reach 3, so the bird lives and the alert plays; the next frame reaches
	/// 0, which ends the run.
	/// </summary>
	[Theory]
	[MemberData (nameof (Levels))]
	public void BreathEndsTheRunExactlyWhenItReachesZeroUnderWaterAfterTheAlert (int n) {
		dynamic bird = Play.Run (n);
		Scenes.Touch ("Bird0", "WaterSlow");
		Breath ().value = 6;
		UnityPlayer.Frame ();
		Assert.True ((bool) bird.isAlive);
		Assert.True (Scenes.Shown ("Alert"));
		Assert.Contains ("AlertScreen", Scenes.objects["Alert"].GetComponent<Animator> ().played);

		UnityPlayer.Frame ();
		Assert.False ((bool) bird.isAlive);
		Assert.True (Scenes.Shown ("GameOverPanel"));
	}

	/// <summary>
	/// Touching the four fish in order adds their points: 5, 15, 30, then 130.
	/// </summary>
	[Theory]
	[MemberData (nameof (Levels))]
	public void EachFishAddsItsPointsShowsTheScoreAndDies (int n) {
		dynamic bird = Play.Run (n);
		int[] points = { 5, 10, 15, 100 };
		int score = 0;
		for (int f = 0; f < Fish.Length; f++) {
			Scenes.Touch ("Bird0", Fish[f]);
			score += points[f];
			Assert.Equal (score, (int) bird.Score);
			Assert.Equal (score.ToString (), Scenes.Text ("scoreText"));
			Assert.Contains ("DiedFish", Scenes.objects[Fish[f]].GetComponent<Animator> ().triggered);
		}
		// One eat sound per fish, four in all.
		Assert.Equal (4, Scenes.objects["Bird0"].GetComponent<AudioSource> ().played.FindAll (clip => clip.name == "EatClip").Count);
	}

	/// <summary>
	/// A score one below the one-star mark ends with no stars; coins use integer division by 10,
	/// e.g. level 1: 199 / 10 = 19.
	/// </summary>
	[Theory]
	[MemberData (nameof (Thresholds))]
	public void GameOverShowsScoreAndCoinsAndSavesStarsByTheLevelsThresholds (int n, int one, int two, int three) {
		dynamic bird = Play.Run (n);
		bird.Score = one - 1;
		Scenes.Touch ("Bird0", "Obstacles");
		Assert.False ((bool) bird.isAlive);
		Assert.True (Scenes.Shown ("GameOverPanel"));
		Assert.Equal ((one - 1).ToString (), Scenes.Text ("endScore"));
		Assert.Equal (((one - 1) / 10).ToString (), Scenes.Text ("coinText"));
		Assert.Equal ((one - 1) / 10, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal (one - 1, GameController.instance.GetHighscore ());
		Assert.Equal (0, Scenes.Count ("Star", 3));
		Assert.Equal (0, PlayerPrefs.GetInt ("Level" + n));

		int[] thresholds = { one, two, three };
		// Calling PlayDiedShowScore again with each threshold raises the shown and saved stars to
		// 1, 2, then 3.
		for (int stars = 1; stars <= 3; stars++) {
			Scenes.Script ("GameplayController").PlayDiedShowScore (thresholds[stars - 1]);
			Assert.Equal (stars, Scenes.Count ("Star", 3));
			Assert.Equal (stars, PlayerPrefs.GetInt ("Level" + n));
		}
		// Each improved save adds its whole new count to the total, 1 + 2 + 3 = 6, not just the
		// gain.
		Assert.Equal (1 + 2 + 3, GameController.instance.GetStars ());
	}

	/// <summary>
	/// A save only changes when the new count is higher: 1 becomes 3 and the total goes from 0 to
	/// 3, while 1 against a saved 2 changes neither.
	/// </summary>
	[Theory]
	[MemberData (nameof (Levels))]
	public void GetstarSavesStarsOnlyWhenImprovedAndAddsEachSaveToTheTotal (int n) {
		Play.Level (n);
		dynamic gameplay = Scenes.Script ("GameplayController");

		PlayerPrefs.SetInt ("Level" + n, 1);
		gameplay.getstar (3);
		Assert.Equal (3, PlayerPrefs.GetInt ("Level" + n));
		Assert.Equal (3, GameController.instance.GetStars ());

		PlayerPrefs.SetInt ("Level" + n, 2);
		gameplay.getstar (1);
		Assert.Equal (2, PlayerPrefs.GetInt ("Level" + n));
		Assert.Equal (3, GameController.instance.GetStars ());
	}

	/// <summary>
	/// After the first death, the second hit adds no coins (100 / 10 = 10 stay) and no second
	/// DiedFlap, and the high score of 500 stays above 100.
	/// </summary>
	[Theory]
	[MemberData (nameof (Levels))]
	public void ADeadBirdReportsNoSecondDeathNorPausesNorLowersTheHighScore (int n) {
		dynamic bird = Play.Run (n);
		GameController.instance.SetHighscore (500);
		bird.Score = 100;
		Scenes.Touch ("Bird0", "Wall");
		Scenes.Touch ("Bird0", "Obstacles");
		Assert.Equal (10, PlayerPrefs.GetInt ("Coins"));
		Assert.Single (Scenes.objects["Bird0"].GetComponent<Animator> ().triggered.FindAll (t => t == "DiedFlap"));
		Assert.Equal (500, GameController.instance.GetHighscore ());

		// Pausing a dead bird leaves time running and the pause panel hidden.
		Scenes.Click ("pausebutton");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Scenes.Shown ("PausePanel"));
	}

	/// <summary>
	/// Pausing again while paused still refreshes the score, and each threshold shows one more
	/// medal: one, two, then three.
	/// </summary>
	[Theory]
	[MemberData (nameof (Thresholds))]
	public void PauseStopsTimeAndShowsTheScoreWithMedalsAndResumeRunsItAgain (int n, int one, int two, int three) {
		dynamic bird = Play.Run (n);
		int[] thresholds = { one, two, three };
		for (int medals = 1; medals <= 3; medals++) {
			bird.Score = thresholds[medals - 1];
			Scenes.Click ("pausebutton");
			Assert.Equal (0f, Time.timeScale);
			Assert.True (Scenes.Shown ("PausePanel"));
			Assert.Equal (" " + thresholds[medals - 1] + " ", Scenes.Text ("scoreText"));
			Assert.Equal (medals, Scenes.Count ("Medal", 3));
		}
		Scenes.Script ("GameplayController").ResumeGame ();
		Assert.False (Scenes.Shown ("PausePanel"));
		Assert.Equal (1f, Time.timeScale);
	}

	/// <summary>
	/// The next level's bird script is BirdScript n+1, and level 5 stays on BirdScript5 like level
	/// 4.
	/// </summary>
	[Theory]
	[InlineData (1, "BirdScript2")]
	[InlineData (2, "BirdScript3")]
	[InlineData (3, "BirdScript4")]
	[InlineData (4, "BirdScript5")]
	[InlineData (5, "BirdScript5")]
	public void LeavingRestartsOrGoesToTheMenuOrToTheNextLevelOnceThisOneHasAStar (int n, string next) {
		Play.Run (n);
		GameObject bird = Scenes.objects["Bird0"];
		// Restarting from pause reloads the scene with a new Bird0 of the same level's script and
		// sets time back to 1.
		Scenes.Script ("GameplayController").PauseGame ();
		Scenes.Script ("GameplayController").RestartGame ();
		Assert.NotSame (bird, Scenes.objects["Bird0"]);
		Assert.Equal (Play.Script ("BirdScript", n), Scenes.Script ("Bird0").GetType ());
		Assert.Equal (1f, Time.timeScale);

		Scenes.Script ("GameplayController").GoToMenuButton ();
		Assert.False (Scenes.Shown ("PlayPanel"));

		// Re-entering level n and saving one star for it lets nextButton move on.
		LoadingScreenController.instance.FadeIn ("Level" + n);
		PlayerPrefs.SetInt ("Level" + n, 1);
		Scenes.Script ("GameplayController").nextButton ();
		Assert.Equal (next, Scenes.Script ("Bird0").GetType ().Name);

		// The season menu button in the pause panel opens the level panel and sets time back to 1.
		Scenes.Click ("startedButton");
		Scenes.Script ("GameplayController").PauseGame ();
		Scenes.Click ("SeasonMenuButton");
		Assert.True (Scenes.Shown ("PlayPanel"));
		Assert.Equal (1f, Time.timeScale);
	}

	/// <summary>
	/// Without a star nextButton keeps the same Bird0 object and plays the warning text.
	/// </summary>
	[Theory]
	[MemberData (nameof (Levels))]
	public void ALevelWithoutAStarDoesNotOpenTheNext (int n) {
		Play.Level (n);
		GameObject bird = Scenes.objects["Bird0"];
		Scenes.Script ("GameplayController").nextButton ();
		Assert.Same (bird, Scenes.objects["Bird0"]);
		Assert.Contains ("gotext", Scenes.objects["warningText"].GetComponent<Animator> ().triggered);
	}

	/// <summary>
	/// While alive, the camera sits 3 units ahead of the bird, and at the level's end it stops 2
	/// units past it; level 3's end lies further than the others'.
	/// </summary>
	[Theory]
	[InlineData (1, 104.25f, 106.25f)]
	[InlineData (2, 104.25f, 106.25f)]
	[InlineData (3, 121.72f, 123.72f)]
	[InlineData (4, 104.25f, 106.25f)]
	[InlineData (5, 104.25f, 106.25f)]
	public void TheCameraFollowsTheBirdUntilItsEndAndStopsWhenTheBirdDies (int n, float end, float stop) {
		Play.Run (n);
		Transform bird = Scenes.objects["Bird0"].transform, camera = Scenes.objects["Main Camera"].transform;
		UnityPlayer.Frame ();
		Assert.Equal (bird.position.x + 3f, camera.position.x, 3);

		bird.position = new Vector3 (end, 0, 0);
		UnityPlayer.Frame ();
		Assert.Equal (stop, camera.position.x);

		// After death the camera stays at its stop even when the bird is moved back to 0.
		Scenes.Touch ("Bird0", "Obstacles");
		bird.position = new Vector3 (0, 0, 0);
		UnityPlayer.Frame ();
		Assert.Equal (stop, camera.position.x);
	}

	/// <summary>
	/// Level 1 drifts only the fish, and later levels also drift the ship.
	/// </summary>
	[Theory]
	[MemberData (nameof (Levels))]
	public void FishAndShipsDriftRightUntilTheBirdDiesAndCloudsDriftLeft (int n) {
		Play.Run (n);
		UnityPlayer.Frame ();
		string[] drifting = n == 1 ? Fish : new[] { "SmallGreenFish", "BigRedFish", "PurpleFish", "GoldenFish", "Ship" };
		// Per second: fish move 0.5 to 1.5 right, GoldenFish 2 to 3 and the ship 1.3 to 1.4, with
		// 0.001 allowed either side; level 1 uses only the first four ranges.
		float[] low = { 0.5f, 0.5f, 0.5f, 2f, 1.3f }, high = { 1.5f, 1.5f, 1.5f, 3f, 1.4f };
		float[] x = Array.ConvertAll (drifting, name => Scenes.objects[name].transform.position.x);
		float cloud = Scenes.objects["Cloud"].transform.position.x;
		for (int f = 0; f < Fish.Length; f++) {
			float y = Scenes.objects[Fish[f]].transform.position.y;
			// GoldenFish starts between −1.6 and −0.6 in height, and the others between −2.4 and
			// −1.4.
			Assert.InRange (y, f == 3 ? -1.6f : -2.4f, f == 3 ? -0.6f : -1.4f);
		}

		UnityPlayer.Frames (1f);
		for (int i = 0; i < drifting.Length; i++) {
			Assert.InRange (Scenes.objects[drifting[i]].transform.position.x - x[i], low[i] - 0.001f, high[i] + 0.001f);
		}
		// Clouds move 0.1 to 0.2 left per second.
		Assert.InRange (Scenes.objects["Cloud"].transform.position.x - cloud, -0.201f, -0.099f);

		// After death every drifting object stays exactly where it was.
		Scenes.Touch ("Bird0", "Obstacles");
		x = Array.ConvertAll (drifting, name => Scenes.objects[name].transform.position.x);
		UnityPlayer.Frames (1f);
		Assert.Equal (x, Array.ConvertAll (drifting, name => Scenes.objects[name].transform.position.x));
	}

	/// <summary>
	/// Language 1 gives English and 2 gives Turkish; the last page names the level's score range,
	/// e.g. level 2 gives "300-400", its one-star and three-star marks.
	/// </summary>
	[Theory]
	[InlineData (2, 1, "Obstacles")]
	[InlineData (2, 2, "Engeller")]
	[InlineData (3, 1, "Obstacles")]
	[InlineData (3, 2, "Engeller")]
	[InlineData (4, 1, "Obstacles")]
	[InlineData (4, 2, "Engeller")]
	public void TheTutorialOpensOnPageThreeInTheLanguageAndTurnsItsPages (int n, int language, string obstacles) {
		Play.Level (n);
		GameController.instance.Setlng (language);
		UnityPlayer.Frame ();
		Assert.False (Scenes.Shown ("page1panel"));
		Assert.False (Scenes.Shown ("page2panel"));
		Assert.True (Scenes.Shown ("page3panel"));
		Assert.Equal (obstacles, Scenes.Text ("ObstaclesText"));
		Assert.Contains ((n + 1) + "00-" + (n + 2) + "00", Scenes.Text ("endpage"));

		dynamic tutorial = Scenes.Script ("StartPanel");
		// Going back shows the earlier page at once, and the page it leaves turns off within a
		// second.
		tutorial.BackPage2Panel ();
		Assert.True (Scenes.Shown ("page2panel"));
		tutorial.BackPage1Panel ();
		Assert.True (Scenes.Shown ("page1panel"));
		UnityPlayer.Frames (1f);
		Assert.False (Scenes.Shown ("page2panel"));

		tutorial.OpenPage2Panel ();
		tutorial.OpenPage3Panel ();
		UnityPlayer.Frames (1f);
		Assert.False (Scenes.Shown ("page1panel"));
		Assert.False (Scenes.Shown ("page2panel"));

		// Closing the last page shows the game panel, and the page stays until its out animation
		// ends within a second.
		tutorial.ClosePage3Panel ();
		Assert.True (Scenes.Shown ("GamePanel"));
		Assert.True (Scenes.Shown ("page3panel"));
		UnityPlayer.Frames (1f);
		Assert.False (Scenes.Shown ("page3panel"));
		Assert.Contains ("3pageOut", Scenes.objects["page3panel"].GetComponent<Animator> ().played);
	}
}
