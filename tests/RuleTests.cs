// The rules and branches that the jobs rest on.
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void RescueAndPianoButton_AlsoCompleteTheLevel()
	{
		// Entering the hostage removes it within a frame and reveals the rescue point.
		Play(0, 0, "wait 8.1", "enter Hostage Car0", "wait 0.1");
		Assert.Null(Program.Named("Hostage"));
		Assert.True(Shown("RescuePoint"));
		Then("enter RescuePoint Car0");
		Assert.True(Shown("LevelCompleteScreen"));
		// On a fresh start, the coin starts the level's sound and the piano screen button stops
		// it.
		Play(0, 0, "wait 8.1", "enter Coin1 Car0", "click GamePlay EnableButtonScren");
		Assert.False(Program.Named("Level0").GetComponent<AudioSource>().isPlaying);
		Assert.True(Shown("PianoButton"));
		// Clearing from the piano button completes the level.
		Then("click GamePlay GameClearClick");
		Assert.False(Shown("PianoButton"));
		Assert.True(Shown("LevelCompleteScreen"));
	}

	[Fact]
	public void Progress_StopsAtTheLastLevel_AndAnOldLevelLeadsBackToTheCurrentOne()
	{
		// Level 4 is the last: finishing it saves 4 again, and skipping reloads 4.
		Play(4, 0, "wait 8.1", "enter Gate Car0");
		Assert.Equal(4, PlayerPrefs.GetInt("CurrentLevel"));
		Then("click GamePlay SkipLevel", "wait 0.1");
		Assert.Equal(4, PlayerPrefs.GetInt("LevelNo"));
		Play(0, 0, "wait 8.1");
		// Set mid-level, a saved CurrentLevel of 3 is not raised by finishing level 0, and Next
		// goes to level 3, the bully's scene.
		PlayerPrefs.SetInt("CurrentLevel", 3);
		Then("enter Goal Car0");
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel"));
		Then("click GamePlay NextCLick", "wait 0.1");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNo"));
		Assert.True(Shown("Bully"));
	}

	[Fact]
	public void UnityAdNotReady_VunglePlays_AndInitializeVungleRoutesTheReward()
	{
		// With Unity Ads not ready, the times-up resume falls back to Vungle: it still adds 50
		// seconds and pays no coins.
		Advertisement.adReady = false;
		Play(0, 0, "wait 99.2", "click GamePlay LevelResumeClick");
		Assert.True(Shown("TimesUpScreen"));
		Then("wait 0.1");
		Assert.False(Shown("TimesUpScreen"));
		Assert.Equal("00:49", Text("Time"));
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		// Skipping after the pit with Vungle still advances to level 1 and adds no coins.
		Then("enter Pit Car0", "click GamePlay SkipLevelCLick", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void AdNotWatchedToTheEnd_PaysNothing()
	{
		// An ad cut short pays no coins, resumes no clock and skips no level.
		Vungle.watchedToEnd = false;
		Play(0, 0, "click AdManager ShowRewarded", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Advertisement.watchedToEnd = false;
		Then("wait 99.2", "click GamePlay LevelResumeClick", "wait 0.1");
		Assert.True(Shown("TimesUpScreen"));
		Then("enter Pit Car0", "click GamePlay SkipLevelCLick", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("LevelNo"));
		Assert.True(Shown("FailedScreen"));
		// Once an ad is watched to the end, the rewarded ad pays 50, but LevelNo stays 0 from the
		// failed skip.
		Vungle.watchedToEnd = true;
		Then("click AdManager ShowRewarded", "wait 0.1");
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelNo"));
	}

	[Fact]
	public void Cone_EndsTheGame_AndKeepsTheLockersFromCompleting()
	{
		// After a cone hit the lockers still raise Banner2, but the level ends failed, not
		// complete.
		Play(2, 0, "wait 8.1", "click Lockers ColliderClick", "wait 1", "hit Cone Car0", "click Lockers ColliderClick", "wait 3");
		Assert.True(Shown("FailedScreen"));
		Assert.True(Shown("Banner2"));
		Assert.False(Shown("LevelCompleteScreen"));
	}

	[Fact]
	public void EightOrangeHits_EndTheGame()
	{
		// 8 rounds of 1.6 s take 12.8 s.
		Play(3, 0, "wait 8.1");
		// The two kids throw an orange each every 6 seconds.
		for (int hit = 0; hit < 8; hit++)
			Then("wait 1.6", "click Kid1 OrangeSys", "hit Car0 KidOrange(Clone)");
		// The bar is empty right after the last hit, but the failed screen shows only a second
		// later, with the car destroyed.
		Then("wait 0.1");
		Assert.Equal(0f, Program.Named("HealthBar").transform.localScale.x);
		Assert.False(Shown("FailedScreen"));
		Then("wait 1");
		Assert.True(Shown("FailedScreen"));
		Assert.Null(Program.Named("Car0"));
	}

	[Fact]
	public void LevelBall_FailsTheLevel_WhenAllBallsAreUsed()
	{
		// Three throws that hit the desk instead of the principal use up every paper.
		Play(1, 0, "wait 8.1");
		for (int paper = 1; paper <= 3; paper++)
			Then("click Papers BallButtonPressed", "click GamePlay ThrowBall", "hit Desk Ball(Clone)", "wait 1");
		Assert.False(Shown("FailedScreen"));
		// The failure appears only after 1.1 more seconds, not when the last paper lands.
		Then("wait 1.1");
		Assert.True(Shown("FailedScreen"));
	}
}
