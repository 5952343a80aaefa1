using Xunit;

public class StarsTests {

	[Fact]
	public void GetstarSavesStarsOnlyWhenImprovedAndAddsEachSaveToTheTotal () {
		Play.Level (1);
		dynamic gameplay = Scenes.Script ("GameplayController");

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
