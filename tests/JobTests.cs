// One test for each job in shared/jobs.md, played through the example's scene and commands.
using UnityEngine;
using SWS;
using Xunit;

public class JobTests : GameTest
{
	[Fact]
	public void StartLevel_PlacesTheSavedCarAndTurnsOnTheGameAfterTheIntro()
	{
		// Level index 1 with car 1; four seconds in, the intro is still running, so the camera is
		// still hidden.
		Play(1, 1, "wait 4");
		Assert.Null(Program.Named("Car0"));
		// Only the chosen car and level exist: the objects for the other indices are gone, not
		// just hidden, so Named returns null for them.
		Assert.Null(Program.Named("Level0"));
		Assert.Equal(100, Program.Named("Car1").transform.position.z);
		Assert.True(Shown("Intro1"));
		// The label counts from one, so level index 1 reads "Level No 2".
		Assert.Equal("Level No 2", Text("LevelNo"));
		Assert.Equal("Hit the principal with your papers.", Text("LevelHelpText"));
		Assert.False(Shown("Camera"));
		// 4 + 4.2 = 8.2 seconds in, which is past the end of the intro.
		Then("wait 4.2");
		Assert.False(Shown("Intro1"));
		Assert.False(Shown("LevelHelp"));
		Assert.True(Shown("CNJoyStick"));
		// The tolerance is half a unit: the camera sits about 10 behind the car's z of 100.
		Assert.Equal(90, Program.Named("Camera").transform.position.z, 0.5);
		Assert.Equal(RigidbodyConstraints.FreezeAll, Program.Named("Car1").GetComponent<Rigidbody>().constraints);
		Assert.True(Program.Named("Car1").GetComponent<Indicator>().enabled);
		Assert.Equal("3 / 3", Text("PaperLeft"));
		Assert.Equal("0 / 2", Text("PaperCollidedWithPrincipal"));
	}

	[Fact]
	public void Countdown_RunsOutAtMinusOneSecond_AndARewardedAdAdds50Seconds()
	{
		// At 8.1 seconds, just past the intro, the clock already reads 01:29.
		Play(0, 0, "wait 8.1");
		Assert.Equal("01:29", Text("Time"));
		// At 8.1 + 90.8 = 98.9 s the display shows 00:00 but the level has not ended, so the count
		// has to drop below zero first.
		Then("wait 90.8");
		Assert.Equal("00:00", Text("Time"));
		Assert.False(Shown("TimesUpScreen"));
		// At 99.2 s the times-up screen appears.
		Then("wait 0.3");
		Assert.True(Shown("TimesUpScreen"));
		// The resume click plays an ad whose finish arrives a frame later, hence the wait; about
		// -1 + 50 seconds gives 00:49.
		Then("click GamePlay LevelResumeClick", "wait 0.1");
		Assert.False(Shown("TimesUpScreen"));
		Assert.Equal("00:49", Text("Time"));
	}

	[Fact]
	public void FinalDestination_CompletesTheLevel_AndNextLoadsTheNextOne()
	{
		// Reaching the goal pays 400 coins from zero and saves level 1 as the current one.
		Play(0, 0, "wait 8.1", "enter Goal Car0");
		Assert.True(Shown("LevelCompleteScreen"));
		Assert.Equal(400, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("400", Text("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
		Then("wait 1");
		Assert.False(Shown("Car0"));
		// Next loads the saved current level, so LevelNo becomes 1, whose scene has Papers.
		Then("click GamePlay NextCLick", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		Assert.True(Shown("Papers"));
	}

	[Fact]
	public void Pit_FailsTheLevel_AndSkipLoadsTheNextOne()
	{
		// The pit fails the level at once and hides the car.
		Play(0, 0, "wait 8.1", "enter Pit Car0");
		Assert.True(Shown("FailedScreen"));
		Assert.False(Shown("Car0"));
		// Skipping after a failure still advances both saved numbers to level 1.
		Then("click GamePlay SkipLevelCLick", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		Assert.True(Shown("Papers"));
	}

	[Fact]
	public void Pause_StopsTheClockAndMutes_ResumeUndoesIt()
	{
		// Three paused seconds leave the clock at 01:29 and the volume at zero.
		Play(0, 0, "wait 8.1", "click GamePlay PauseClick", "wait 3");
		Assert.True(Shown("PauseScreen"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("01:29", Text("Time"));
		// Two running seconds take the clock to 01:27, and the volume is back at one.
		Then("click GamePlay ResumeClick", "wait 2");
		Assert.False(Shown("PauseScreen"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("01:27", Text("Time"));
		// Replay and main menu, each clicked from a paused game, restore the volume before Loading
		// shows.
		Then("click GamePlay PauseClick", "click GamePlay ReplayClick");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Shown("Loading"));
		Then("wait 0.1");
		Assert.False(Shown("PauseScreen"));
		Then("click GamePlay PauseClick", "click GamePlay MainMenuClick", "wait 0.1");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Shown("Loading"));
	}

	[Fact]
	public void Coin_Adds5SavedCoins_AndHidesItself()
	{
		// Coins saved before the start are kept: 120 + 5 = 125.
		PlayerPrefs.SetInt("Coins", 120);
		Play(0, 0, "wait 8.1", "enter Coin1 Car0");
		Assert.Equal(125, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("125", Text("Coins"));
		Assert.True(Program.Named("Level0").GetComponent<AudioSource>().isPlaying);
		Assert.False(Shown("Coin1"));
	}

	[Fact]
	public void RewardedAd_Pays50Coins_FromVungleOrElseUnityAds()
	{
		// No wait is needed first, because ads work during the intro. Vungle reports its ad
		// finished on the next frame, so each show is followed by a short wait.
		Play(0, 0);
		// A plain ad only logs and pays nothing.
		Assert.Contains("It was a simple Ad", Logged("click AdManager ShowAd", "wait 0.1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Then("click AdManager ShowRewarded", "wait 0.1");
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		// With no Vungle ad available, the Unity Ads path pays the same 50: 50 + 50 = 100.
		Vungle.adAvailable = false;
		Then("click AdManager ShowRewarded", "wait 0.1");
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void PaperLevel_ThrowsPapersAtThePrincipal_UntilTheLevelCompletes()
	{
		Play(1, 0, "wait 8.1", "enter Desk Car0");
		Assert.True(Shown("PickUpButton"));
		// Picking up takes Paper1 from the desk into the hand.
		Then("click Papers BallButtonPressed");
		Assert.True(Shown("HeldBall"));
		Assert.False(Shown("Paper1"));
		Then("click GamePlay ThrowBall");
		Assert.True(Bool("Car0", "Throw"));
		Assert.False(Shown("HeldBall"));
		// Instantiate names the thrown copy Ball(Clone), and a hit on the principal destroys it
		// within a frame.
		Then("hit Principal Ball(Clone)", "wait 0.1");
		Assert.Null(GameObject.Find("Ball(Clone)"));
		Assert.True(Shown("Paper2"));
		// Papers left drop from 3 to 2, and hits rise from 0 to 1 of the 2 needed.
		Assert.Equal("2 / 3", Text("PaperLeft"));
		Assert.Equal("1 / 2", Text("PaperCollidedWithPrincipal"));
		Assert.True(Bool("Student", "Clap"));
		// The second hit reaches 2 / 2 and completes the level at once, with no wait.
		Then("wait 1", "click Papers BallButtonPressed", "click GamePlay ThrowBall", "hit Principal Ball(Clone)");
		Assert.True(Shown("LevelCompleteScreen"));
	}

	[Fact]
	public void HitLevel_StonesBreakCars_AndTheLockersComplete()
	{
		// Level 2 reuses the paper labels for its stones and cars.
		Play(2, 0, "wait 8.1", "click Stones StonePressed");
		Assert.True(Bool("Car0", "Dance2"));
		Then("wait 1");
		// Within a second the stone is destroyed and a ball is in hand.
		Assert.Null(Program.Named("Stone1"));
		Assert.True(Shown("HeldBall"));
		Then("click GamePlay ThrowBall", "hit CarA Ball(Clone)", "wait 0.1");
		// The single hit on CarA moves both labels, to 1 / 2 and 2 / 3.
		Assert.Equal("1 / 2", Text("PaperLeft"));
		Assert.Equal("2 / 3", Text("PaperCollidedWithPrincipal"));
		Then("click Lockers ColliderClick", "wait 1");
		Assert.True(Shown("Banner1"));
		Assert.True(Shown("Cube2"));
		// Touching the lever shows its button. After leaving it and a second locker click, the
		// button is gone, the second banner is up and the level is complete.
		Then("hit Lever Car0");
		Assert.True(Shown("LeverButton"));
		Then("part Lever Car0", "click Lockers ColliderClick", "wait 3");
		Assert.False(Shown("LeverButton"));
		Assert.True(Shown("Banner2"));
		Assert.True(Shown("LevelCompleteScreen"));
		// On a fresh start of level 2, the theft click removes Cube2, leaves the lever unpulled
		// and puts the asset in hand.
		Play(2, 0, "wait 8.1", "click Lockers ColliderClick", "wait 1", "click Lockers TheftClick", "wait 1");
		Assert.Null(Program.Named("Cube2"));
		Assert.False(Bool("Car0", "PullLever"));
		Assert.True(Shown("HeldAsset"));
	}

	[Fact]
	public void OrangeFight_TwoBallHitsKillAKid_AndOrangesHurtThePlayer()
	{
		// On level 3, one kid's orange drops the health bar's x scale to 0.08.
		Play(3, 0, "wait 8.1", "click Kid1 OrangeSys", "hit Car0 KidOrange(Clone)", "wait 0.1");
		Assert.Equal(0.08f, Program.Named("HealthBar").transform.localScale.x);
		Then("click Oranges OrangePressed", "wait 1", "click GamePlay ThrowBall", "hit Kid1 Ball(Clone)", "wait 0.1");
		// One ball hit brings a kid's bar to 0.1.
		Assert.Equal(0.1f, Program.Named("Kid1Bar").transform.localScale.x);
		Then("click Oranges OrangePressed", "wait 1", "click GamePlay ThrowBall", "hit Kid2 Ball(Clone)", "wait 1.1");
		// After one hit and 1.1 s, Kid1 is still alive.
		Assert.NotNull(Program.Named("Kid1"));
		Assert.Equal(0.1f, Program.Named("Kid2Bar").transform.localScale.x);
		foreach (string kid in new[] { "Kid1", "Kid2" })
			Then("click Oranges OrangePressed", "wait 1", "click GamePlay ThrowBall", "hit " + kid + " Ball(Clone)", "wait 0.1");
		// The second round of hits kills both kids, but they are destroyed, and the level
		// completes, only after a further second.
		Assert.False(Shown("LevelCompleteScreen"));
		Then("wait 1");
		Assert.Null(Program.Named("Kid1"));
		Assert.Null(Program.Named("Kid2"));
		Assert.True(Shown("LevelCompleteScreen"));
	}

	[Fact]
	public void Melee_TheBullysBlowCostsHealth_AndThePlayersMovesPlay()
	{
		// After 11 s the bully has walked to within 1 ± 0.1 units of the car.
		Play(3, 0, "wait 11");
		Assert.Equal(1, Vector3.Distance(Program.Named("Car0").transform.position, Program.Named("Bully").transform.position), 0.1);
		Then("enter BullyFist Car0", "enter BullyFoot Car0", "wait 0.1");
		Assert.True(Program.Named("HealthBar").transform.localScale.x < 0.1f);
		Then("click GamePlay PunchClick", "click GamePlay KickClick", "click GamePlay HitButtonClick");
		// Either punch flag may be the one set, so both are accepted.
		Assert.True(Bool("Car0", "Punch1") || Bool("Car0", "Punch2"));
		Assert.True(Bool("Car0", "Kick"));
		// The detection message is logged when the player's hand enters the bully.
		Assert.Contains("Enemy has detected", Logged("enter Hand0 Bully"));
		Then("wait 1.1");
		// After 1.1 s every move flag is cleared and the hand's collider is off again.
		Assert.False(Bool("Car0", "Punch1") || Bool("Car0", "Punch2") || Bool("Car0", "Kick"));
		Assert.False(Program.Named("Hand0").GetComponent<Collider>().enabled);
	}

	[Fact]
	public void SceneHelpers_DogScheduleHelpersButtonsAndPlayerToggles()
	{
		// The dog's mover is off at 1 s and on by 3 s.
		Play(4, 0, "wait 1");
		splineMove dog = Program.Named("Dog").GetComponent<splineMove>();
		Assert.False(dog.enabled);
		Assert.False(Shown("Puppy"));
		Assert.False(Shown("Helper2"));
		Then("wait 2");
		Assert.True(dog.enabled);
		// EnableHelper 1 shows Helper2, the help button's own click hides that button, and OK
		// hides the car and shows the dog's ball.
		Then("wait 3", "click Helpers EnableHelper 1", "click HelpButton DisableButton", "click GamePlay OkClick");
		Assert.True(Shown("DogBall"));
		Assert.True(Shown("Helper2"));
		Assert.False(Shown("HelpButton"));
		Assert.False(Shown("Car0"));
		// 2.1 s later, flight mode shows the car again, sets Flying and hides the fight controls.
		Then("wait 2.1", "click GamePlay FlightConversion");
		Assert.True(Shown("Car0"));
		Assert.True(Bool("Car0", "Flying"));
		Assert.False(Shown("FightControl"));
		// After a switch back to normal mode and five seconds, Flying is cleared and the dog's
		// mover is off again.
		Then("click GamePlay SimpleConversion", "wait 5");
		Assert.False(Bool("Car0", "Flying"));
		Assert.False(dog.enabled);
	}

	[Fact]
	public void RatePrompt_ShowsAfterLevel4_UntilRated()
	{
		// Finishing level 4 brings up the rate prompt, and Later hides it.
		Play(4, 0, "wait 8.1", "enter Gate Car0");
		Assert.True(Shown("RateUS"));
		Then("click GamePlay LaterClick");
		Assert.False(Shown("RateUS"));
		// The rate image reopens the prompt; rating saves RateUs as 1 and closes it after 0.6 s.
		// After that, the rate image no longer shows it.
		Then("click GamePlay RateImage", "click GamePlay RateUsClick", "wait 0.6");
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		Assert.False(Shown("RateUS"));
		Then("click GamePlay RateImage");
		Assert.False(Shown("RateUS"));
	}
}
