/*
 * Builds each scene's objects by hand, wired the way the game's scripts expect, and keeps a
 * name-to-object map that the example reads. Register gives the player one builder per scene name.
 * A load destroys the old objects, runs the builder and only then sends Awake, so every field set
 * here by reflection is in place before a script reads it. Scripts are found by type name plus the
 * level suffix and fields by name, so a renamed one fails when its scene is built.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The scenes, as Unity's editor would hold them: the objects that the scripts use, their fields set by
/// name as Unity's serializer would, and the buttons that the flow clicks wired as the Inspector would.
/// One builder serves the five levels; level N's scripts carry the suffix N, none for level 1.
/// </summary>
public static class Scenes {

	// The objects of the scene last built, by name.
	public static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();

	public static void Register () {
		UnityPlayer.AddScene ("MainMenu", MainMenu);
		for (int n = 1; n <= 5; n++) {
			// Copied on each pass so each builder keeps its own number; the loop variable is
			// shared by all the lambdas and would read 6 once the loop ends.
			int level = n;
			UnityPlayer.AddScene ("Level" + level, () => Level (level));
		}
	}

	// As Unity's UI, a click reaches only a shown, interactable button.
	public static void Click (string name) {
		// An unknown name throws KeyNotFoundException, and so does a name from an earlier scene,
		// since objects is cleared on each build.
		Button button = objects[name].GetComponent<Button> ();
		if (button.interactable && button.gameObject.activeSelf) {
			button.onClick.Invoke ();
		}
	}

	public static void Touch (string a, string b) {
		UnityPlayer.Contact (objects[a], objects[b]);
	}

	// The script on an object, whatever level's copy it is.
	public static dynamic Script (string name) {
		// GetComponent gives the first live MonoBehaviour in the order added, which on these
		// objects is the script added by the builder; an object with only UI components gives
		// null.
		return objects[name].GetComponent<MonoBehaviour> ();
	}

	public static bool Shown (string name) {
		return objects[name].activeSelf;
	}

	public static string Text (string name) {
		return objects[name].GetComponent<Text> ().text;
	}

	// How many of the images prefix0, prefix1, .. are shown.
	public static int Count (string prefix, int images) {
		// Count ("Star", 3) checks Star0, Star1 and Star2; with only Star0 shown it gives 1.
		int shown = 0;
		for (int i = 0; i < images; i++) {
			shown += Shown (prefix + i) ? 1 : 0;
		}
		return shown;
	}

	static void MainMenu () {
		// Only the name map is cleared here; the load has already destroyed the objects, except
		// those kept by DontDestroyOnLoad.
		objects.Clear ();
		// On a later menu load this copy's Awake finds the kept instance and destroys itself, so
		// objects then names a destroyed copy, and the live one is GameController.instance.
		Add ("GameController", typeof (GameController));
		Component loading = Add ("LoadingScreen", typeof (LoadingScreenController));
		Set (loading, "FadeAnim", loading.gameObject.AddComponent<Animator> ());

		Component settings = Add ("Settings", typeof (SettingsController));
		foreach (string panel in new[] { "SettingPanel", "InfoPanel", "PlayPanel", "ShopPanel", "CoinShopPanel" }) {
			GameObject go = Make (panel, false);
			Set (settings, panel, go);
			Set (settings, panel + "Anim", go.AddComponent<Animator> ());
		}

		Component levels = Add ("PlayLevel", typeof (PlayLevelController));
		for (int i = 1; i <= 10; i++) {
			string scene = "Level" + i;
			Button button = Make ("LvL" + i).AddComponent<Button> ();
			// scene is declared inside the loop, so each listener keeps its own name; LvL6 to
			// LvL10 name scenes with no builder, and a load of one only prints that it is not in
			// the build.
			button.onClick.AddListener (() => LoadingScreenController.instance.FadeIn (scene));
			Set (levels, "LvL" + i, button);
			// Images 0 to 2 are the stars, hidden; image 3 is the lock, shown.
			Image[] images = new Image[i == 1 ? 3 : 4];
			for (int s = 0; s < images.Length; s++) {
				// s == 3 makes the lock the only image that starts shown; level 1, with three
				// images, has no lock.
				images[s] = Make ("SLvL" + i + "_" + s, s == 3).AddComponent<Image> ();
			}
			Set (levels, "SLvL" + i, images);
		}
		Set (levels, "Szn2", Make ("Szn2").AddComponent<Button> ());

		Set (Add ("Languages", typeof (languages)), "SettingsText", Make ("SettingsText").AddComponent<Text> ());
		Add ("SelectPlay", typeof (SelectPlay));
		Add ("EventSystem", typeof (EventSystem));
		Add ("Leaderboard", typeof (Scorboardgoogleplay));
		Add ("CoinShop", typeof (coinShopScript));
	}

	static void Level (int n) {
		objects.Clear ();
		// Picks the script copy: level 1 uses BirdScript, level 3 uses BirdScript3.
		string suffix = n == 1 ? "" : n.ToString ();

		GameObject camera = Make ("Main Camera", true, "MainCamera");
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<Camera> ();
		camera.AddComponent (Script ("CameraFollow", suffix));

		Button flap = Make ("FlapButton", false, "FlapButton").AddComponent<Button> ();
		Slider breath = Make ("Breath").AddComponent<Slider> ();
		Slider distance = Make ("DistanceSlider").AddComponent<Slider> ();
		Text hudScore = Make ("ScoreText").AddComponent<Text> ();
		GameObject alert = Make ("Alert", false);
		Animator alertAnim = alert.AddComponent<Animator> ();
		GameObject[] birds = new GameObject[3];
		for (int b = 0; b < birds.Length; b++) {
			// All three birds start hidden and share one breath slider, distance slider, score
			// text and alert, so whichever bird is shown drives the same display.
			GameObject bird = birds[b] = Make ("Bird" + b, false, "Player");
			bird.transform.position = new Vector3 (-2, 0, 0);
			Component script = bird.AddComponent (Script ("BirdScript", suffix));
			bird.AddComponent<Collider2D> ();
			bird.AddComponent<Renderer> ();
			Set (script, "myRigidbody", bird.AddComponent<Rigidbody2D> ());
			Set (script, "Birdanim", bird.AddComponent<Animator> ());
			Set (script, "AlertAnim", alertAnim);
			Set (script, "Alert", alert);
			Set (script, "Breath", breath);
			Set (script, "DistanceSlider", distance);
			Set (script, "ScoreText", hudScore);
			foreach (string source in new[] { "audioSource", "WaterUpSocure", "WaterDownSocure" }) {
				Set (script, source, bird.AddComponent<AudioSource> ());
			}
			foreach (string clip in new[] { "FlapClik", "deadClip", "EatClip", "WaterClip", "WaterOutClip", "WaterUp", "WaterDown" }) {
				Set (script, clip, new AudioClip { name = clip });
			}
		}

		Component gameplay = Add ("GameplayController", Script ("GameplayController", suffix));
		foreach (string text in new[] { "scoreText", "endScore", "coinText" }) {
			Set (gameplay, text, Make (text).AddComponent<Text> ());
		}
		Set (gameplay, "warningText", Make ("warningText").AddComponent<Animator> ());
		Set (gameplay, "pausebutton", Make ("pausebutton").AddComponent<Button> ());
		Button start = Make ("startedButton").AddComponent<Button> ();
		// Call binds PlayGame on this gameplay instance; the method must take no arguments and
		// return nothing to fit Action, or CreateDelegate throws.
		start.onClick.AddListener (Call (gameplay, "PlayGame"));
		Set (gameplay, "startedButton", start);
		Set (gameplay, "flappButton", flap);
		Make ("SeasonMenuButton").AddComponent<Button> ().onClick.AddListener (Call (gameplay, "GoToSeasonMenuButton"));
		Set (gameplay, "PausePanel", Make ("PausePanel", false));
		Set (gameplay, "GameOverPanel", Make ("GameOverPanel", false));
		Set (gameplay, "Birds", birds);
		Set (gameplay, "medals", Images ("Medal"));
		Set (gameplay, "Stars", Images ("Star"));

		string[,] fish = {
			{ "GreenFishAnim", "SmallGreenFish", "FishAnimGreen" },
			{ "FishRedSlip", "BigRedFish", "FishAnimRed" },
			{ "FishPurpleSlip", "PurpleFish", "FishAnimPurple" },
			{ "GoldenFish", "GoldenFish", "FishGoldAnim" },
		};
		for (int f = 0; f < fish.GetLength (0); f++) {
			GameObject go = Make (fish[f, 1], true, fish[f, 1]);
			go.transform.position = new Vector3 (4 + 3 * f, -1.5f, 0);
			Component script = go.AddComponent (Script (fish[f, 0], suffix));
			go.AddComponent<Collider2D> ();
			Set (script, fish[f, 2], go.AddComponent<Animator> ());
		}
		foreach (string trigger in new[] { "WaterSlow", "NoWaterSlow", "Obstacles", "Wall" }) {
			// These triggers carry no script, so a contact with one reaches only the other
			// object's scripts, which get this collider and, through its tag, the trigger's name.
			Make (trigger, true, trigger).AddComponent<Collider2D> ();
		}
		Add ("Cloud", typeof (CloudSlipScript)).transform.position = new Vector3 (0, 4, 0);
		// Levels 2 to 5 get a ship; levels 2 to 4 also get the three-page start panel.
		if (n >= 2) {
			Add ("Ship", Script ("ShipSlideScript", suffix));
		}
		if (n >= 2 && n <= 4) {
			Component tutorial = Add ("StartPanel", Script ("StartPanelController", suffix));
			for (int page = 1; page <= 3; page++) {
				GameObject go = Make ("page" + page + "panel");
				Set (tutorial, "page" + page + "panel", go);
				Set (tutorial, "StartPanel" + page, go.AddComponent<Animator> ());
			}
			GameObject gamePanel = Make ("GamePanel", false);
			Set (tutorial, "GamePanel", gamePanel);
			Set (tutorial, "GamePanelAnim", gamePanel.AddComponent<Animator> ());
			foreach (string text in new[] { "ObstaclesText", "ObstaclesInfoText", "BreathText", "BreathInfoText", "endpage", "endpageWarning" }) {
				Set (tutorial, text, Make (text).AddComponent<Text> ());
			}
		}
		Add ("Ads", typeof (admobgameover));
	}

	static GameObject Make (string name, bool active = true, string tag = "Untagged") {
		// A second object of the same name replaces the first in objects, and the first can no
		// longer be reached by name. SetActive's Awake is held back while a scene is building.
		GameObject go = new GameObject (name) { tag = tag };
		go.SetActive (active);
		objects[name] = go;
		return go;
	}

	static Component Add (string name, Type script) {
		return Make (name).AddComponent (script);
	}

	static Image[] Images (string name) {
		Image[] images = new Image[3];
		for (int i = 0; i < images.Length; i++) {
			images[i] = Make (name + i, false).AddComponent<Image> ();
		}
		return images;
	}

	static Type Script (string name, string suffix) {
		// The name has no namespace and is looked up in the game's assembly; an unknown name gives
		// null, and AddComponent then fails in Activator.CreateInstance.
		return typeof (GameController).Assembly.GetType (name + suffix);
	}

	static Action Call (Component script, string method) {
		return (Action) Delegate.CreateDelegate (typeof (Action), script, method);
	}

	static void Set (Component script, string field, object value) {
		// GetField gives null for a name the script type lacks, so a misspelt field throws
		// NullReferenceException here.
		script.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (script, value);
	}
}
