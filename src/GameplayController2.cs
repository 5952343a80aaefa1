/*
 * Runs the level's menus and flow. PlayGame shows the chosen bird and undoes the freeze from
 * BirdScript2, while pause, resume and the scene buttons switch timeScale and panels. BirdScript2
 * sends score updates to SetScore and the death to PlayDiedShowScore, which shows the game-over
 * panel, awards coins, updates the high score and grants one to three stars at 300, 350 and 400
 * points. getstar stores this level's star count only when it is higher than the saved one.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameplayController2 : MonoBehaviour
{

	public static GameplayController2 instance;
	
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
	private Image[] medals;
	[SerializeField]
	private Image[] Stars;

	public int GetStarsInt;
	
	void Awake () 
	{
		MakeIstance ();
		pausebutton.onClick.AddListener (() => {PauseGame();});
	}

	void Start ()
	{

	}
	
	void MakeIstance ()
	{
		if (instance == null) 
		{
			instance = this;
		}
	}

	public void PauseGame ()
	{
		// A dead bird cannot be paused, since its game-over panel is already shown.
		if (BirdScript2.instance != null && BirdScript2.instance.isAlive) 
		{
			Time.timeScale = 0f;
			PausePanel.SetActive (true);
			scoreText.text = " " + BirdScript2.instance.Score + " ";
			// Medals use the star thresholds, and below 300 they are left as they were.
			if(BirdScript2.instance.Score >= 400) {
				(medals[0]).gameObject.SetActive(true);
				(medals[1]).gameObject.SetActive(true);
				(medals[2]).gameObject.SetActive(true);
			}else if(BirdScript2.instance.Score >= 350) {
				(medals[0]).gameObject.SetActive(true);
				(medals[1]).gameObject.SetActive(true);
				(medals[2]).gameObject.SetActive(false);
			}else if(BirdScript2.instance.Score >= 300) {
				(medals[0]).gameObject.SetActive(true);
				(medals[1]).gameObject.SetActive(false);
				(medals[2]).gameObject.SetActive(false);
			}
		}
	}

	public void GoToMenuButton () 
	{
		// timeScale is global and survives scene loads, so it is reset before leaving a paused
		// scene.
		Time.timeScale = 1;
		LoadingScreenController.instance.FadeIn ("MainMenu");
	}
	
	public void nextButton () 
	{
		// Level3 opens only once this level has at least one saved star; otherwise the warning
		// plays.
		if (GameController.instance.GetLvL2() > 0) 
		{
			LoadingScreenController.instance.FadeIn ("Level3");
		} else {
			warningText.SetTrigger("gotext");
		}
		
	}

	public void GoToSeasonMenuButton () 
	{
		Time.timeScale = 1;
		LoadingScreenController.instance.FadeIn ("MainMenu");
		SettingsController.instance.OpenPlayPanel();
	}
	
	public void ResumeGame()
	{
		PausePanel.SetActive (false);
		Time.timeScale = 1f;
	}
	
	public void RestartGame()
	{
		Time.timeScale = 1;
		LoadingScreenController.instance.FadeIn ("Level2");
	}
	
	public void ShareButton()
	{
		
	}
	
	public void PlayGame ()
	{
		startedButton.gameObject.SetActive (false);
		flappButton.gameObject.SetActive (true);

		// The Birds array order must match the selected-bird indices 0 to 2 used in
		// BirdScript2.Awake.
		Birds [GameController.instance.GetSelectedBird ()].SetActive (true);
		Time.timeScale = 1f;
	}
	
	public void SetScore (int score)
	{
		scoreText.text = string.Empty + score;
	}
	
	public void PlayDiedShowScore (int score)
	{
		GameOverPanel.SetActive (true);
		endScore.text = string.Empty + score;
		
		// Integer division happens before rounding, so 347 points gives 34 coins.
		int coin = Mathf.RoundToInt(score/10);
		GameController.instance.SetCoin (coin);
		coinText.text = string.Empty + coin;

		
		if (score > GameController.instance.GetHighscore ()) {
			GameController.instance.SetHighscore (score);
		}

		// Scores under 300 earn no stars and do not call getstar.
		if (score >= 400) {
			(Stars[0]).gameObject.SetActive(true);
			(Stars[1]).gameObject.SetActive(true);
			(Stars[2]).gameObject.SetActive(true);
			GetStarsInt = 3;
			getstar(GetStarsInt);
		}else if(score >= 350) {
			(Stars[0]).gameObject.SetActive(true);
			(Stars[1]).gameObject.SetActive(true);
			(Stars[2]).gameObject.SetActive(false);
			GetStarsInt = 2;
			getstar(GetStarsInt);
		}else if(score >= 300) {
			GetStarsInt = 1;
			getstar(GetStarsInt);
			(Stars[0]).gameObject.SetActive(true);
			(Stars[1]).gameObject.SetActive(false);
			(Stars[2]).gameObject.SetActive(false);
		}
		
	}

	/// <summary>
	/// Example: with 1 star saved, a 3-star run saves 3, while a 1-star run over 2 saved stars
	/// changes nothing, and 3 saved stars are final.
	/// </summary>
	public void getstar(int GetStarsInt) {
		
		int GetStars = GameController.instance.GetLvL2 ();
		
		if (GetStars == 0 && GetStarsInt > 0) {
			GameController.instance.SetLvL2(GetStarsInt);
			GameController.instance.SetStars(GetStarsInt);
		}
		
		if (GetStars == 1 && GetStarsInt > 1) {
			GameController.instance.SetLvL2(GetStarsInt);
			GameController.instance.SetStars(GetStarsInt);
		}

		if (GetStars == 2 && GetStarsInt > 2) {
			GameController.instance.SetLvL2(GetStarsInt);
			GameController.instance.SetStars(GetStarsInt);
		}

	}
}
