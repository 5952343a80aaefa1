/*
 * Runs the level-5 interface: the start, pause, restart, menu and next-level buttons, the score
 * label and the game-over panel. PlayGame shows the chosen bird and unfreezes the time that
 * BirdScript5 froze in Awake, and PauseGame freezes it again. When BirdScript5 reports a death,
 * PlayDiedShowScore turns the score into coins, updates the high score and shows one to three
 * stars. It passes those stars to getstar, which saves the level-5 count only when it beats the
 * saved one.
 */
using UnityEngine;
using UnityEngine.UI;

 public class GameplayController5 : MonoBehaviour
{
    public static GameplayController5 instance;

    public int  GetStarsInt;

    [SerializeField]
    private Text scoreText, endScore,coinText;
    [SerializeField]
    private Animator warningText;
    [SerializeField]
    private Button pausebutton,restartGameButton,startedButton,flappButton;
    [SerializeField]
    private GameObject PausePanel, GameOverPanel, StartPanel;
    [SerializeField]
    private GameObject[] Birds;
    [SerializeField]
    private Image[] medals;
    [SerializeField]
    private Image[] Stars;

	void Awake ()
    {
        // The first controller to wake becomes the shared instance that BirdScript5 calls.
        MakeIstance();

        this.pausebutton.onClick.AddListener(()=> {
            this.PauseGame();
        });
        
    }

    void Start()
    {
    }

    void MakeIstance()
    {
        if (instance == null)
        {
            instance = this;
        }

    }

    public void PauseGame()
    {

        // Pausing does nothing before the bird exists or after it dies.
        if (BirdScript5.instance != null && BirdScript5.instance.isAlive == true)
        {
            Time.timeScale = 0f;
            PausePanel.SetActive(true);
            scoreText.text = " " + BirdScript5.instance.Score + " ";
            // Medal thresholds match the star ones: 700 for three, 650 for two and 600 for one.
            // Below 600 the medals stay as they were.
            if (BirdScript5.instance.Score >= 700)
            {
                medals[0].gameObject.SetActive(true);
                medals[1].gameObject.SetActive(true);
                medals[2].gameObject.SetActive(true);
            }
            else if (BirdScript5.instance.Score >= 650)
            {
                medals[0].gameObject.SetActive(true);
                medals[1].gameObject.SetActive(true);
                medals[2].gameObject.SetActive(false);
            }
            else if (BirdScript5.instance.Score >= 600)
            {
                medals[0].gameObject.SetActive(true);
                medals[1].gameObject.SetActive(false);
                medals[2].gameObject.SetActive(false);
            }
        }
    }

    public void GoToMenuButton()
    {
        Time.timeScale = 1f;
        LoadingScreenController.instance.FadeIn("MainMenu");
    }
    public void nextButton()
    {
        // Level 6 opens only after at least one star has been saved for level 5; otherwise a
        // warning animation plays.
        if(GameController.instance.GetLvl5()> 0)
        {
            LoadingScreenController.instance.FadeIn("Level6");
        }
        else
        { warningText.SetTrigger("gotext"); }
     
     
    }
    public void GoToSeasonMenuButton()
    {
        Time.timeScale = 1f;
        LoadingScreenController.instance.FadeIn("MainMenu");
        SettingsController.instance.OpenPlayPanel();
    }

    public void ResumeGame()
    {
        PausePanel.SetActive(false);
        Time.timeScale = 1f;
    }

    public void RestartGame()
    {
        Time.timeScale = 1f;

        LoadingScreenController.instance.FadeIn("Level5");

    }

    public void ShareButton()
    {
    }



    public void PlayGame()
    {
        this.startedButton.gameObject.SetActive(false);
        this.flappButton.gameObject.SetActive(true);
       
        // The selected bird index also indexes Birds, so the array order must match the bird
        // numbering used in BirdScript5.Awake.
        Birds[GameController.instance.GetSelectedBird()].SetActive(true);
        // Lifts the timeScale of 0 that BirdScript5.Awake set.
        Time.timeScale = 1f;
    }

    public void SetScore(int score)
    {
        scoreText.text = string.Empty + score;
    }

    public void PlayDiedShowScore(int score)
    {
        GameOverPanel.SetActive(true);
        endScore.text = string.Empty + score;


       
        // Integer division truncates before rounding, so 657 points give 65 coins and 9 points
        // give none.
        int coin = Mathf.RoundToInt(score / 10);

        GameController.instance.SetCoin(coin);
        coinText.text = string.Empty + coin;




        // Only a strictly higher score replaces the stored high score.
        if (score > GameController.instance.GetHighscore())
        {
            GameController.instance.SetHighscore(score);
        }

        // A score of 700 or more gives three stars, 650 gives two and 600 gives one. Below 600
        // nothing is saved and the star images keep their scene state.
        if (score >= 700)
        {

            Stars[0].gameObject.SetActive(true);
            Stars[1].gameObject.SetActive(true);
            Stars[2].gameObject.SetActive(true);
            GetStarsInt = 3;
            this.getstar(GetStarsInt);




        }
        else if (score >= 650)
        {

            Stars[0].gameObject.SetActive(true);
            Stars[1].gameObject.SetActive(true);
            Stars[2].gameObject.SetActive(false);
            GetStarsInt = 2;
            this.getstar(GetStarsInt);
        }
        else if (score >= 600)
        {


            GetStarsInt = 1;
            this.getstar(GetStarsInt);
            Stars[0].gameObject.SetActive(true);
            Stars[1].gameObject.SetActive(false);
            Stars[2].gameObject.SetActive(false);

        }

    }

    /// <summary>
    /// Saved stars only go up. With 1 saved, a 3-star run saves 3; with 2 saved, another 2-star run
    /// saves nothing, and a saved value of 3 or more is never overwritten. SetStars gets the run's
    /// full count, not the difference.
    /// </summary>
    public void getstar(int GetStarsInt)
    {
        int GetStars = GameController.instance.GetLvl5();
        // GetStars 0 kendi içinde getstars 0 dan fazlaysa kayıt et
        if (GetStars == 0 && GetStarsInt > 0)
        {
            GameController.instance.SetLvL5(GetStarsInt);
            GameController.instance.SetStars(GetStarsInt);
        }

        // GetStars 1 in kendi içinde getstars 1dan fazlaysa kayıt et

        if (GetStars == 1 && GetStarsInt > 1)
        {
            GameController.instance.SetLvL5(GetStarsInt);
            GameController.instance.SetStars(GetStarsInt);
        }

        //GetStars 2 nin kendi içinde getstars 2 den fazlaysa kayıt et
        if (GetStars == 2 && GetStarsInt > 2)
        {
            GameController.instance.SetLvL5(GetStarsInt);
            GameController.instance.SetStars(GetStarsInt);
        }
    }

}
