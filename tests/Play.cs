using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game keeps statics (instances, PlayerPrefs, Time), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's scenes, as its start does.
/// </summary>
public static class Play {

	// A new game: nothing saved, time running, the menu open after its first frame.
	public static void Menu () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Scenes.Register ();
		SceneManager.LoadScene ("MainMenu");
		UnityPlayer.Frame ();
	}

	// Level n, loaded from the menu as its level buttons do, with the given bird selected.
	public static void Level (int n, int bird = 0) {
		Menu ();
		PlayerPrefs.SetInt ("SelectedBird", bird);
		LoadingScreenController.instance.FadeIn ("Level" + n);
	}

	// Level n with its start button pressed; returns the bird's script.
	public static dynamic Run (int n, int bird = 0) {
		Level (n, bird);
		Scenes.Click ("startedButton");
		return Scenes.Script ("Bird" + bird);
	}

	// Level n's copy of a script: the suffix n, none for level 1.
	public static Type Script (string name, int n) {
		return typeof (GameController).Assembly.GetType (name + (n == 1 ? "" : n.ToString ()));
	}

	public static string Printed (Action action) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}
}
