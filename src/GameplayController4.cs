/*
 * Runs the level's UI flow. PlayGame shows the flap button, enables the chosen bird object and
 * restarts time, while PauseGame and ResumeGame toggle time and the pause panel. BirdScript4 calls
 * PlayDiedShowScore on death, which fills the game-over panel, awards coins and the high score,
 * and turns the score into 0 to 3 stars. getstar saves a star count for this level only when it
 * beats the stored one, and nextButton uses that stored value to decide whether Level5 may load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.Impl;



public class GameplayController4 : MonoBehaviour 
{

    public static GameplayController4 instance;




   

	// Use this for initialization
	void Awake () 
    {
        // The instance is set in Awake, before BirdScript4's FixedUpdate or triggers can call
        // SetScore and PlayDiedShowScore through it.
        MakeIstance();

        pausebutton.onClick.AddListener(() =>
        {
            PauseGame();
        });
    }

    void Start ()
    {
    }

    void MakeIstance()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public int GetStarsInt;

    [SerializeField]
    private Text scoreText;
    [SerializeField]
    private Text endScore;
    [SerializeField]
    private Text coinText ;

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
    private GameObject PausePanel,GameOverPanel, StartPanel;


    [SerializeField]
    private GameObject[] Birds;


    [SerializeField]
    private Image[] medals;
    [SerializeField]
    private Image[] Stars;

    public void PauseGame()
    {
        // Pausing only works while a bird instance exists and is alive.
        if (BirdScript4.instance!= null &&  BirdScript4.instance.isAlive)
        { 
            
            Time.timeScale = 0f;
            PausePanel.SetActive(true);

            scoreText.text =  " " + BirdScript4.instance.Score + " ";

           

           // Medals follow the star thresholds: 600 and up shows three, 550 to 599 two, 500 to 549
           // one; below 500 they are left as they were.
           if (BirdScript4.instance.Score >= 600)
            {
                medals[0].gameObject.SetActive(true); medals[1].gameObject.SetActive(true); medals[2].gameObject.SetActive(true);
            }
            else if (BirdScript4.instance.Score >= 550)
            {
                medals[0].gameObject.SetActive(true); medals[1].gameObject.SetActive(true); medals[2].gameObject.SetActive(false);
            }
            else if (BirdScript4.instance.Score >= 500)
            {
                medals[0].gameObject.SetActive(true); medals[1].gameObject.SetActive(false); medals[2].gameObject.SetActive(false);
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
        // The stored star count for level 4 must be at least 1 to load Level5; otherwise the
        // warning animation plays.
        if (GameController.instance.GetLvl4() > 0)
        { LoadingScreenController.instance.FadeIn("Level5"); }
        else
        {
            warningText.SetTrigger("gotext");
        }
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
        LoadingScreenController.instance.FadeIn("Level4");
    }

    public void ShareButton()
    {
    }

  



    public void PlayGame()
    {
        startedButton.gameObject.SetActive(false);
        flappButton.gameObject.SetActive(true);

        // The selected id indexes Birds, so the array must hold one object per id in the same
        // order. If the object was inactive, activating it runs its Awake, and that Awake's
        // timeScale = 0 is overwritten by the next line.
        Birds[GameController.instance.GetSelectedBird()].SetActive(true);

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
 
        // score / 10 is integer division before rounding, so 347 gives 34 coins and 9 gives 0.
        int coin = Mathf.RoundToInt(score / 10);

        GameController.instance.SetCoin(coin);
        coinText.text = string.Empty + coin;


        if (score > GameController.instance.GetHighscore())
        {
            GameController.instance.SetHighscore(score);
        }
        
        // Below 500 no star is shown and getstar is not called, so nothing is saved for the level.
        if(score>=600)
        {
            Stars[0].gameObject.SetActive(true);
                Stars[1].gameObject.SetActive(true);
            Stars[2].gameObject.SetActive(true);
            GetStarsInt = 3;
            getstar(GetStarsInt);
        }
        else if(score >= 550)
        {
            Stars[0].gameObject.SetActive(true);
            Stars[1].gameObject.SetActive(true);
            Stars[2].gameObject.SetActive(false);
            GetStarsInt = 2;
            getstar(GetStarsInt);
        }
        else if(score >= 500)
        {
            GetStarsInt = 1;
            getstar(GetStarsInt);
            Stars[0].gameObject.SetActive(true);
            Stars[1].gameObject.SetActive(false);
            Stars[2].gameObject.SetActive(false);

        }


    }

    public void getstar(int GetStarsInt)
    {


        // Saves only an improvement: with 1 stored, a new 2 or 3 is written and a 1 is ignored;
        // with 3 stored, no branch matches. SetStars receives the new count, not the difference.
        int oynannanstar = GameController.instance.GetLvl4();

        if (oynannanstar == 0 && GetStarsInt >0)
        {
            GameController.instance.SetLvL4(GetStarsInt);

            GameController.instance.SetStars(GetStarsInt);
        }
        if (oynannanstar == 1 && GetStarsInt > 1)
        {
            GameController.instance.SetLvL4(GetStarsInt);

            GameController.instance.SetStars(GetStarsInt);
        }
        if (oynannanstar == 2 && GetStarsInt > 2)
        {
            GameController.instance.SetLvL4(GetStarsInt);

            GameController.instance.SetStars(GetStarsInt);
        }
        
    }
}
