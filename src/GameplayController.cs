/*
 * Drives the level's UI, including pause, resume, restart, scene changes through
 * LoadingScreenController, and starting play with the chosen bird. At game over it awards coins,
 * updates the high score and turns the score into zero to three stars, which getstar saves through
 * GameController.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameplayController : MonoBehaviour {

	public static GameplayController instance;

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
	private Button pausebutton, restartGameButton, startedButton, flappButton;

	[SerializeField]
	private GameObject PausePanel, GameOverPanel, StartPanel;

	[SerializeField]
	private GameObject[] Birds;

	[SerializeField]
	private Image[] medals;

	[SerializeField]
	private Image[] Stars;


	void Awake(){
		MakeIstance();
		// The pause button is wired in Awake, right after instance is set.
		pausebutton.onClick.AddListener(() => PauseGame());

	}

	// Use this for initialization
	void Start () {

	}

	void MakeIstance() {
		// Keeps the first controller as instance; later ones are not assigned.
		if (instance == null) {
			instance=this ;


		}
	}

	public void PauseGame (){
		if (BirdScript.instance != null && BirdScript.instance.isAlive == true) {
			// This freezes time-scaled motion such as the fish. ResumeGame, RestartGame, PlayGame
			// and both menu buttons set it back to 1.
			Time.timeScale = 0;
			PausePanel.SetActive (true);
			scoreText.text = " " + BirdScript.instance.Score+" ";

			// Medals: 300 or more shows all three, 250 shows the first two, and 200 shows only the
			// first.
			if (BirdScript.instance.Score >= 300) {

				medals[0].gameObject.SetActive (true);
				medals[1].gameObject.SetActive (true);
				medals[2].gameObject.SetActive (true);
			} else {

				if (BirdScript.instance.Score >= 250) {

					medals[0].gameObject.SetActive (true);
					medals[1].gameObject.SetActive (true);
					medals[2].gameObject.SetActive (false);
				} else {

					if (BirdScript.instance.Score >= 200) {

						medals[0].gameObject.SetActive (true);
						medals[1].gameObject.SetActive (false);
						medals[2].gameObject.SetActive (false);
					}


				}


			}



		}
	}

	public void GoToMenuButton() {
		Time.timeScale = 1;
		LoadingScreenController.instance.FadeIn ("MainMenu");
	}
	public void nextButton() {
		// Level2 opens only once getstar has stored a level-one value above zero; otherwise the
		// warning animation plays.
		if (GameController.instance.GetLvl1 () > 0) {
			LoadingScreenController.instance.FadeIn ("Level2");


		}else {
			warningText.SetTrigger ("gotext");

		}
	}
	public void GoToSeasonMenuButton() {
		Time.timeScale = 1;
		LoadingScreenController.instance.FadeIn ("MainMenu");
		SettingsController.instance.OpenPlayPanel ();
	}
	public void ResumeGame() {
		PausePanel.SetActive (false);
		 
		Time.timeScale= 1 ;
	}

	public void RestartGame() {
		Time.timeScale= 1 ;
		LoadingScreenController.instance.FadeIn ("Level1");


	}
	public void ShareButton() {

	}

	public void PlayGame() {
		startedButton.gameObject.SetActive (false);
		flappButton.gameObject.SetActive (true);
		// The selected bird index picks which object in Birds is enabled, so it must be within the
		// array.
		Birds[GameController.instance.GetSelectedBird()].SetActive(true);

		Time.timeScale= 1 ;
	}

	public void SetScore(int score) {
		scoreText.text = string.Empty + score;

	}

	public void PlayDiedShowScore(int score) {
		GameOverPanel.SetActive (true);
		endScore.text = string.Empty + score;

		// Integer division truncates before rounding, so a score of 257 gives 25 coins.
		int coins = Mathf.RoundToInt (score / 10);
		GameController.instance.SetCoin (coins);

		coinText.text = string.Empty + coins;


		// Only a strictly higher score replaces the high score.
		if (score > GameController.instance.GetHighscore ()) {
			GameController.instance.SetHighscore (score);
		}

		// These are the same thresholds as the medals; each branch records the star count and
		// passes it to getstar.
		if (score >= 300) {

			Stars[0].gameObject.SetActive (true);
			Stars[1].gameObject.SetActive (true);
			Stars[2].gameObject.SetActive (true);
			GetStarsInt = 3;
			getstar(GetStarsInt);


		} else {

			if (score >= 250) {


				Stars[0].gameObject.SetActive (true);
				Stars[1].gameObject.SetActive (true);
				Stars[2].gameObject.SetActive (false);

				GetStarsInt = 2;
				getstar(GetStarsInt);


			} else {

				if (score >= 200) {
					GetStarsInt = 1;
					getstar(GetStarsInt);

					Stars[0].gameObject.SetActive (true);
					Stars[1].gameObject.SetActive (false);
					Stars[2].gameObject.SetActive (false);

				}

			}
		}
	}

	public void getstar(int GetStarsInt ) {

		// Saves only an improvement: a stored 0 accepts any stars, a stored 1 needs 2 or more, and
		// a stored 2 needs 3. For example, a stored 1 with 2 stars saves 2.
		if (GameController.instance.GetLvl1() == 0 && GetStarsInt > 0) {
			GameController.instance.SetLvL1 (GetStarsInt);
			GameController.instance.SetStars(GetStarsInt);


		} else if (GameController.instance.GetLvl1()== 1 && GetStarsInt > 1) {

			GameController.instance.SetLvL1(GetStarsInt);
			GameController.instance.SetStars(GetStarsInt);
		}
		else if (GameController.instance.GetLvl1()== 2 && GetStarsInt > 2) {

			GameController.instance.SetLvL1(GetStarsInt);
			GameController.instance.SetStars(GetStarsInt);
		}

	}
}
