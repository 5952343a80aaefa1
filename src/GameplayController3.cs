/*
 * Runs the level's UI and results. PlayGame shows the selected bird and unfreezes time, and
 * PauseGame freezes it and shows the pause panel with medals. PlayDiedShowScore, called by
 * BirdScript3 on death, shows the game-over panel, awards coins, raises the high score and shows
 * stars. It then saves stars through getstar, and nextButton moves on only once level 3 has a
 * saved star.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class GameplayController3 : MonoBehaviour {

	public static GameplayController3 instance = null;
	public int GetStarsInt;

	[SerializeField]
	private Text scoreText;

	[SerializeField]
	private Text endScore;

	[SerializeField]
	private Text coinText;

	[SerializeField]
	private Animator warningText;



	[SerializeField]
	private Button pausebutton;
	[SerializeField]
	private Button restartGameButton;
	[SerializeField]
	private Button startedButton;
	[SerializeField]
	private Button flappButton;

	[SerializeField]
	private GameObject PausePanel;
	[SerializeField]
	private GameObject GameOverPanel;
	[SerializeField]
	private GameObject StartPanel;

	[SerializeField]
	private GameObject[] Birds;

	[SerializeField]
	private Image[]  medals;

	[SerializeField]
	private Image[]  Stars;


	void Awake () {
		
		// Only the first controller becomes the static instance that BirdScript3 reports to.
		MakeIstance ();
		pausebutton.onClick.AddListener (() => {
			PauseGame ();
		});

	}

	void Start(){
		
	}

	void MakeIstance(){
		if (instance == null) {
			instance = this;
		}		
	}

	public void PauseGame(){

		if (BirdScript3.instance != null) {

			if (BirdScript3.instance.isAlive == true) {
				Time.timeScale = 0;
				PausePanel.SetActive (true);

				scoreText.text = " " + BirdScript3.instance.Score + " ";


				// A score of 500 shows three medals, 450 two and 400 one; below 400 no branch
				// runs, so the medals keep their current state.
				if (BirdScript3.instance.Score >= 500) {
					medals [0].gameObject.SetActive (true);
					medals [1].gameObject.SetActive (true);
					medals [2].gameObject.SetActive (true);

				} else if (BirdScript3.instance.Score >= 450) {
					medals [0].gameObject.SetActive (true);
					medals [1].gameObject.SetActive (true);
					medals [2].gameObject.SetActive (false);

				} else if (BirdScript3.instance.Score >= 400) {
					medals [0].gameObject.SetActive (true);
					medals [1].gameObject.SetActive (false);
					medals [2].gameObject.SetActive (false);
				}	
			}
		}
	}


	public void GoToMenuButton(){
		Time.timeScale = 1;
		LoadingScreenController.instance.FadeIn ("MainMenu");
	}
	public void nextButton(){
		// Level4 loads only if level 3 has a saved star; otherwise the warning animation plays.
		int stars = GameController.instance.GetLvl3 ();
		if (stars > 0){
			LoadingScreenController.instance.FadeIn ("Level4");
		} else {
			warningText.SetTrigger ("gotext");
		}
	}

	public void GoToSeasonMenuButton(){
		Time.timeScale = 1;
		LoadingScreenController.instance.FadeIn ("MainMenu");
		SettingsController.instance.OpenPlayPanel ();
	}

	public void ResumeGame(){
		PausePanel.SetActive (false);
		Time.timeScale = 1;
	}

	public void RestartGame(){

		Time.timeScale = 1;

		LoadingScreenController.instance.FadeIn ("Level3");

	}

	public void ShareButton(){
	}

	public void PlayGame(){
		
		startedButton.gameObject.SetActive (false);
		flappButton.gameObject.SetActive (true);
		// Birds is indexed by the selected bird number, so it needs an entry for each selectable
		// bird.
		Birds [GameController.instance.GetSelectedBird ()].SetActive (true);

		// Undoes the freeze set in BirdScript3.Awake.
		Time.timeScale = 1;

	}
	public void SetScore(int score){
		scoreText.text = "" + score;
	}

	public void PlayDiedShowScore(int score){

		GameOverPanel.SetActive (true);
		endScore.text = "" + score;
		// Integer division truncates before rounding, so 457 gives 45 coins.
		int coin=Mathf.RoundToInt(score/ 10);
		GameController.instance.SetCoin (coin);
		coinText.text = "" + coin;
		if (score > GameController.instance.GetHighscore ()) {
			GameController.instance.SetHighscore (score);

		}
		// Stars use the same tiers as medals, and the count goes to getstar; scores under 400 show
		// no stars and leave GetStarsInt unchanged.
		if (score >= 500) {
			Stars [0].gameObject.SetActive (true);
			Stars [1].gameObject.SetActive (true);
			Stars [2].gameObject.SetActive (true);
			GetStarsInt = 3;
			getstar (GetStarsInt);
		} else if (score >= 450) {
			Stars [0].gameObject.SetActive (true);
			Stars [1].gameObject.SetActive (true);
			Stars [2].gameObject.SetActive (false);
			GetStarsInt = 2;
			getstar (GetStarsInt);


		} else if (score >= 400) {
			GetStarsInt = 1;
			getstar (GetStarsInt);

			Stars [0].gameObject.SetActive (true);
			Stars [1].gameObject.SetActive (false);
			Stars [2].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Saves a star count only when it beats the stored level 3 value: stored 1 and earned 3 saves
	/// 3, while stored 2 and earned 2 changes nothing. SetStars receives the full new count.
	/// </summary>
	public void getstar(int GetStarsInt){
		int lvl = GameController.instance.GetLvl3();

		if (lvl == 0 && GetStarsInt > 0) {
			GameController.instance.SetLvL3 (GetStarsInt);
			GameController.instance.SetStars (GetStarsInt);
		}

		if (lvl == 1 && GetStarsInt > 1) {
			GameController.instance.SetLvL3 (GetStarsInt);
			GameController.instance.SetStars (GetStarsInt);
		}

		if (lvl == 2 && GetStarsInt > 2) {
			GameController.instance.SetLvL3 (GetStarsInt);
			GameController.instance.SetStars (GetStarsInt);
		}
	}

}
