using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: plays Unity's part. Opens the menu, plays level 1 through a dive, the fish and the
/// obstacle, then goes back to the menu's level select.
/// </summary>
public static class Program {

	public static void Main () {
		Scenes.Register ();
		SceneManager.LoadScene ("MainMenu");
		UnityPlayer.Frame ();
		PrintLevelSelect ();

		Scenes.Click ("LvL1");
		Scenes.Click ("startedButton");
		// Typed dynamic because each level has its own copy of the bird script; members such as
		// Breath and Score are found by name at run time.
		dynamic bird = Scenes.Script ("Bird0");
		Scenes.Click ("FlapButton");
		UnityPlayer.Frame ();
		Rigidbody2D body = Scenes.objects["Bird0"].GetComponent<Rigidbody2D> ();
		Console.WriteLine ("Flap: upward speed " + body.velocity.y.ToString ("0.00") + ", tilt " + bird.transform.rotation.eulerAngles.z.ToString ("0.0"));

		Scenes.Touch ("Bird0", "WaterSlow");
		for (int second = 1; second <= 3; second++) {
			// Frames (1f) runs 1 / 0.02 = 50 frames.
			UnityPlayer.Frames (1f);
			Console.WriteLine ("Under water, " + second + " s: breath " + bird.Breath.value);
		}
		foreach (string fish in new[] { "SmallGreenFish", "BigRedFish", "PurpleFish", "GoldenFish" }) {
			Scenes.Touch ("Bird0", fish);
			Console.WriteLine ("Ate " + fish + ": score " + bird.Score);
		}
		Scenes.Touch ("Bird0", "NoWaterSlow");
		UnityPlayer.Frames (1f);
		Console.WriteLine ("Above water, 1 s: breath " + bird.Breath.value);
		Scenes.Touch ("Bird0", "GoldenFish");
		Console.WriteLine ("Ate GoldenFish again: score " + bird.Score);

		Scenes.Touch ("Bird0", "Obstacles");
		UnityPlayer.Frame ();
		Console.WriteLine ("Hit the obstacle: game-over panel " + State ("GameOverPanel") + ", end score " + Scenes.Text ("endScore")
			+ ", coins " + Scenes.Text ("coinText") + ", high score " + GameController.instance.GetHighscore ()
			+ ", stars " + Scenes.Count ("Star", 3) + " (level 1 saved with " + GameController.instance.GetLvl1 () + ")");

		Scenes.Click ("SeasonMenuButton");
		UnityPlayer.Frame ();
		Console.WriteLine ("Back in the menu: level panel " + State ("PlayPanel"));
		PrintLevelSelect ();
	}

	static void PrintLevelSelect () {
		string open = "", stars = "";
		for (int i = 1; i <= 10; i++) {
			if (Scenes.objects["LvL" + i].GetComponent<Button> ().interactable) {
				open += " " + i;
			}
			// Only images 0 to 2 are counted, so the lock, image 3, never adds a star; a level
			// showing none is left out of the list.
			int shown = Scenes.Count ("SLvL" + i + "_", 3);
			stars += shown > 0 ? " level " + i + ": " + shown : "";
		}
		Console.WriteLine ("Level select: open" + open + "; stars" + (stars == "" ? " none" : stars) + "; season 2 " + State ("Szn2"));
	}

	static string State (string name) {
		return Scenes.Shown (name) ? "shown" : "hidden";
	}
}
