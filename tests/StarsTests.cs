using UnityEngine;
using Xunit;

// The game keeps statics (instances, PlayerPrefs, Time), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class StarsTests {

	[Fact]
	public void GetstarSavesStarsOnlyWhenImprovedAndAddsEachSaveToTheTotal () {
		PlayerPrefs.DeleteAll ();
		new GameObject ("GameController").AddComponent<GameController> ();
		GameObject level = new GameObject ("GameplayController");
		level.SetActive (false);
		GameplayController gameplay = level.AddComponent<GameplayController> ();

		GameController.instance.SetLvL1 (1);
		gameplay.getstar (3);
		Assert.Equal (3, GameController.instance.GetLvl1 ());
		Assert.Equal (3, GameController.instance.GetStars ());

		GameController.instance.SetLvL1 (2);
		gameplay.getstar (1);
		Assert.Equal (2, GameController.instance.GetLvl1 ());
		Assert.Equal (3, GameController.instance.GetStars ());
	}
}
