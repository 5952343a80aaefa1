/*
 * Runs Program.Main from an empty save and checks its printed log: level 1 reaches 230 points and
 * hits the obstacle, the game-over gives 23 coins (230 / 10) and one star, both ads show, no
 * exception appears, and the menu ends with level 2 open.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests {

	[Fact]
	public void TheStartPlaysLevelOneToTheObstacleAndReturnsToAnOpenLevelTwo () {
		// Earlier tests leave saved prefs and the time scale behind, so both are reset before Main
		// runs.
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;

		string printed = Play.Printed (Program.Main);

		Assert.Contains ("Ate GoldenFish again: score 230", printed);
		Assert.Contains ("game-over panel shown, end score 230, coins 23, high score 230, stars 1 (level 1 saved with 1)", printed);
		Assert.Contains ("banner ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID shown", printed);
		Assert.Contains ("interstitial ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID shown", printed);
		Assert.DoesNotContain ("Exception", printed);
		Assert.Equal (1, GameController.instance.GetLvl1 ());
		Assert.True (Scenes.objects["PlayPanel"].activeSelf);
		Assert.True (Scenes.objects["LvL2"].GetComponent<Button> ().interactable);
	}
}
