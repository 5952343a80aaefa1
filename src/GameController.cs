using UnityEngine;

/// <summary>
/// One per game, kept across scene loads; a later one destroys itself. Saves the selected bird, each
/// level's stars, the total stars, the coins, the high score and the language through PlayerPrefs.
/// </summary>
public class GameController : MonoBehaviour {

	public static GameController instance;

	// Set once the game has started, so the leaderboard sign-in runs at start.
	public bool StartInfo;

	void Awake () {
		MakeIstance ();
	}

	void MakeIstance () {
		if (instance != null) {
			Destroy (gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (gameObject);
			StartInfo = true;
		}
	}

	public int GetSelectedBird () {
		return PlayerPrefs.GetInt ("SelectedBird");
	}

	public int GetLvl1 () {
		return PlayerPrefs.GetInt ("Level1");
	}

	public int GetLvL2 () {
		return PlayerPrefs.GetInt ("Level2");
	}

	public int GetLvl3 () {
		return PlayerPrefs.GetInt ("Level3");
	}

	public int GetLvl4 () {
		return PlayerPrefs.GetInt ("Level4");
	}

	public int GetLvl5 () {
		return PlayerPrefs.GetInt ("Level5");
	}

	public int GetLvl6 () {
		return PlayerPrefs.GetInt ("Level6");
	}

	public int GetLvl7 () {
		return PlayerPrefs.GetInt ("Level7");
	}

	public int GetLvl8 () {
		return PlayerPrefs.GetInt ("Level8");
	}

	public int GetLvl9 () {
		return PlayerPrefs.GetInt ("Level9");
	}

	public int GetLvl10 () {
		return PlayerPrefs.GetInt ("Level10");
	}

	public void SetLvL1 (int stars) {
		PlayerPrefs.SetInt ("Level1", stars);
	}

	public void SetLvL2 (int stars) {
		PlayerPrefs.SetInt ("Level2", stars);
	}

	public void SetLvL3 (int stars) {
		PlayerPrefs.SetInt ("Level3", stars);
	}

	public void SetLvL4 (int stars) {
		PlayerPrefs.SetInt ("Level4", stars);
	}

	public void SetLvL5 (int stars) {
		PlayerPrefs.SetInt ("Level5", stars);
	}

	// Adds a level's new stars to the total.
	public void SetStars (int stars) {
		PlayerPrefs.SetInt ("Stars", GetStars () + stars);
	}

	public int GetStars () {
		return PlayerPrefs.GetInt ("Stars");
	}

	// Adds a run's coins to the saved coins.
	public void SetCoin (int coins) {
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + coins);
	}

	public void SetHighscore (int score) {
		PlayerPrefs.SetInt ("Highscore", score);
	}

	public int GetHighscore () {
		return PlayerPrefs.GetInt ("Highscore");
	}

	// 1 is English, 2 Turkish, 0 until chosen.
	public void Setlng (int language) {
		PlayerPrefs.SetInt ("Language", language);
	}

	public int Getlng () {
		return PlayerPrefs.GetInt ("Language");
	}
}
