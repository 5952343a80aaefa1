/*
 * Sets up Google Play Games sign-in on start, but only when the game controller's StartInfo flag
 * is set. Also offers static score reporting to one leaderboard and a method that opens the
 * leaderboard screen.
 */
using UnityEngine;

public class Scorboardgoogleplay : MonoBehaviour {
    // Use this for initialization
    void Start () {
        if (GameController.instance.StartInfo)
        {
            GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder()
                .Build();

        GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
            GooglePlayGames.PlayGamesPlatform.Activate();

            Social.localUser.Authenticate((bool success) => {
            });
        }
		
	}
	
	void Update () {
        
    }

    public static void AddScoreToLeaderboard(int score)
    {
        // The success flag passed to the callback is ignored.
        Social.ReportScore(score, GPGSIds.leaderboard_fish_hunter_bird_scoreboard, success => {

        });
    }

    public void ScorBoardPre() {
        Social.ShowLeaderboardUI();
    }

}
