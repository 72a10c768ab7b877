// The GamePlay scene, built in code as the inspector would have wired it, with blank objects in
// place of art: the controller, the Canvas, two player cars and five levels.
using System.Collections.Generic;
using SWS;
using UnityEngine;
using UnityEngine.UI;

public static class GamePlayScene
{
	/// <summary>
	/// Sizes Levels and LevelsInfo in Build, which also needs one entry in texts per level and
	/// fills levels 0 to 4 by fixed index, so a change here needs both.
	/// </summary>
	public const int Levels = 5;
	/// <summary>
	/// Every object built, hidden ones too, in the order they were made.
	/// </summary>
	public static readonly List<GameObject> built = new List<GameObject>();

	/// <summary>
	/// Every object made here gets a Collider, so any of them can take part in a contact, and is
	/// added to built. An active child of a hidden parent still counts as hidden, since
	/// activeInHierarchy checks the parents.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject made = new GameObject(name);
		made.transform.parent = parent == null ? null : parent.transform;
		made.AddComponent<Collider>();
		made.SetActive(active);
		built.Add(made);
		return made;
	}

	static Text Label(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<Text>();
	}

	// A LevelBall with the level's TotalPaper balls, of which only the first is shown.
	static void Balls(string name, SelectedLevelInfo info, GameObject level, GamePlay gamePlay, GameObject pickUpButton, GameObject throwButton)
	{
		// Names follow the given stem: Paper gives a holder named Papers and balls Paper1 to
		// Paper3.
		LevelBall balls = Make(name + "s", level).AddComponent<LevelBall>();
		// The ball count comes from TotalPaper, so any change to it must come before this call, as
		// level 3 does.
		balls.balls = new GameObject[(int)info.TotalPaper];
		for (int i = 0; i < balls.balls.Length; i++)
			balls.balls[i] = Make(name + (i + 1), level, i == 0);
		balls.gameplay = gamePlay;
		balls.button1 = pickUpButton;
		balls.button2 = throwButton;
	}

	/// <summary>
	/// Each call first empties built; the objects of an earlier build are not destroyed here.
	/// </summary>
	public static void Build()
	{
		built.Clear();
		// Prefabs are assets, not scene objects: they wait under a hidden holder.
		GameObject prefabs = Make("Prefabs", null, false);
		GamePlay gamePlay = Make("GamePlay").AddComponent<GamePlay>();
		gamePlay.LevelInfo = new SelectedLevelInfo();
		gamePlay.Camera = Make("Camera");
		gamePlay.Camera.AddComponent<SmoothFollow>();

		GameObject canvas = Make("Canvas");
		gamePlay.time = Label("Time", canvas);
		gamePlay.coin = Label("Coins", canvas);
		// The PaperLefts and PaperCollidedWithPrincipals holders start hidden, so their labels
		// stay off the screen until the holder is shown, even though the labels themselves are
		// made active.
		gamePlay.PaperLefts = Make("PaperLefts", canvas, false);
		gamePlay.PaperLeft = Label("PaperLeft", gamePlay.PaperLefts);
		gamePlay.PaperCollidedWithPrincipals = Make("PaperCollidedWithPrincipals", canvas, false);
		gamePlay.PaperCollidedWithPrincipal = Label("PaperCollidedWithPrincipal", gamePlay.PaperCollidedWithPrincipals);
		gamePlay.CNJoyStick = Make("CNJoyStick", canvas);
		gamePlay.FightControl = Make("FightControl", canvas);
		gamePlay.PianoButton = Make("PianoButton", canvas, false);
		gamePlay.FailedScreen = Make("FailedScreen", canvas, false);
		gamePlay.PauseScreen = Make("PauseScreen", canvas, false);
		gamePlay.TimesUpScreen = Make("TimesUpScreen", canvas, false);
		gamePlay.LevelCompleteScreen = Make("LevelCompleteScreen", canvas, false);
		gamePlay.Loading = Make("Loading", canvas, false);
		gamePlay.RateUS = Make("RateUS", canvas, false);
		// One health bar is shared: each car's HealthDecrese gets this same transform.
		GameObject healthBar = Make("HealthBar", canvas, false);
		gamePlay.LevelHelp = Make("LevelHelp", canvas, false);
		LevelHelp help = gamePlay.LevelHelp.AddComponent<LevelHelp>();
		help.gamePlay = gamePlay;
		help.LevelNo = Label("LevelNo", gamePlay.LevelHelp);
		help.LevelHelpText = Label("LevelHelpText", gamePlay.LevelHelp);
		help.time = 0.05f;
		// These buttons are shared: pick-up and throw go to every LevelBall and the Desk, and the
		// lever button goes to the Lever.
		GameObject pickUpButton = Make("PickUpButton", canvas, false);
		GameObject throwButton = Make("ThrowButton", canvas, false);
		GameObject leverButton = Make("LeverButton", canvas, false);

		// The ball template sits under the hidden Prefabs holder, so it is not in play itself;
		// HeroCtrl.ThrowEnable copies it at the hand. Its tag ball is what CarBroken and
		// PrincipalMoveMent test for on a collision.
		GameObject ball = Make("Ball", prefabs);
		ball.tag = "ball";
		ball.AddComponent<throwball>();
		gamePlay.Cars = new GameObject[2];
		for (int i = 0; i < gamePlay.Cars.Length; i++)
		{
			GameObject car = gamePlay.Cars[i] = Make("Car" + i);
			// The Player tag is what coneCollisionDetection and orangescript test for.
			car.tag = "Player";
			car.AddComponent<Animator>();
			car.AddComponent<Rigidbody>();
			car.AddComponent<Indicator>().enabled = false;
			HealthDecrese health = car.AddComponent<HealthDecrese>();
			health.enabled = false;
			health.healthBar = healthBar.transform;
			health.gameplay = gamePlay;
			assetEnable held = car.AddComponent<assetEnable>();
			// The held ball starts hidden; assetEnable.EnableBall shows it and
			// HeroCtrl.ThrowEnable hides it again.
			held.Ball = Make("HeldBall", car, false);
			held.Asset = Make("HeldAsset", car, false);
			GameObject hand = Make("Hand" + i, car);
			hand.AddComponent<EnemyHandler>().gameplay = gamePlay;
			Make("Foot" + i, car).AddComponent<EnemyHandler>().gameplay = gamePlay;
			HeroCtrl hero = car.AddComponent<HeroCtrl>();
			hero.ball = ball;
			hero.hand = hand.transform;
			// The hand's own collider is the hit collider, turned off here so the hand touches
			// nothing until HeroCtrl.HitCollider turns it on.
			hero.hitCollider = hand.GetComponent<Collider>();
			hero.hitCollider.enabled = false;
			// HeroCtrl.ChangeAnimatorRunTime swaps this controller in.
			hero.standingThrow = new RuntimeAnimatorController { name = "StandingThrow" };
		}

		string[] texts = { "Collect the coins, free the hostage and reach the goal.", "Hit the principal with your papers.", "Break the cars with stones, and keep off the cone.", "Beat the kids in the orange fight.", "Follow the dog to the gate." };
		gamePlay.Levels = new GameObject[Levels];
		gamePlay.LevelsInfo = new SelectedLevelInfo[Levels];
		for (int i = 0; i < Levels; i++)
		{
			GameObject level = gamePlay.Levels[i] = Make("Level" + i, null, false);
			GameObject spawn = Make("Spawn" + i, level);
			// Spawns lie 100 apart along z, so level 3 spawns at z 300.
			spawn.transform.position = new Vector3(0, 0, 100 * i);
			// Level 0 gets 90 seconds and the others 60. Each level starts with 3 balls and 2
			// required hits; CarBroken and PrincipalMoveMent complete on exactly 2 hits,
			// OrageFightKiller at 2 or more.
			gamePlay.LevelsInfo[i] = new SelectedLevelInfo { position = spawn.transform, Time = i == 0 ? 90 : 60, StartingEnim = Make("Intro" + i, level, false), LevelText = texts[i], TotalPaper = 3, PaperRequiredCollision = 2 };
		}
		GameObject run = gamePlay.Levels[0];
		Make("Goal", run).AddComponent<FinalDestination>().gameplay = gamePlay;
		// Both coins share this one AudioSource and the Coins label.
		AudioSource coinSound = run.AddComponent<AudioSource>();
		foreach (string name in new[] { "Coin1", "Coin2" })
		{
			CoinCollector coin = Make(name, run).AddComponent<CoinCollector>();
			coin.coins = gamePlay.coin;
			coin.audioSource = coinSound;
			coin.gamePlay = gamePlay;
		}
		Make("Pit", run).AddComponent<GameOverCalled>().std = gamePlay;
		RescueEnable rescue = Make("Hostage", run).AddComponent<RescueEnable>();
		rescue.gameplay = gamePlay;
		rescue.Model = Make("HostageModel", rescue.gameObject);
		rescue.Destination = Make("RescuePoint", run);
		rescue.Destination.AddComponent<GameCompleteRescue>().gameplay = gamePlay;

		GameObject paper = gamePlay.Levels[1];
		gamePlay.LevelsInfo[1].FreezePosition = true;
		// With TotalPaper 3 this makes Paper1 to Paper3, and two hits on the Principal complete
		// the level.
		Balls("Paper", gamePlay.LevelsInfo[1], paper, gamePlay, pickUpButton, throwButton);
		Make("Desk", paper).AddComponent<NoteEdit>().button1 = pickUpButton;
		Make("Principal", paper).AddComponent<PrincipalMoveMent>().gameplay = gamePlay;
		GameObject student = Make("Student", paper);
		student.AddComponent<Animator>();
		// PrincipalMoveMent raises ClapChildren.ClpCheck at each hit.
		student.AddComponent<ClapChildren>();

		GameObject hit = gamePlay.Levels[2];
		gamePlay.LevelsInfo[2].hit = true;
		Balls("Stone", gamePlay.LevelsInfo[2], hit, gamePlay, pickUpButton, throwButton);
		// Two cars against 2 required hits means both must break, and each counts once since
		// Broken ignores a second hit.
		Make("CarA", hit).AddComponent<CarBroken>().gameplay = gamePlay;
		Make("CarB", hit).AddComponent<CarBroken>().gameplay = gamePlay;
		// A Player touching the cone sets coneCollisionDetection.GameOver and fails the level.
		Make("Cone", hit).AddComponent<coneCollisionDetection>().gameplay = gamePlay;
		LevelCollision lockers = Make("Lockers", hit).AddComponent<LevelCollision>();
		lockers.gameplay = gamePlay;
		lockers.Cubes = new[] { Make("Cube1", hit), Make("Cube2", hit, false) };
		lockers.banners = new[] { Make("Banner1", hit, false), Make("Banner2", hit, false) };
		Make("Lever", hit).AddComponent<Level1Completion>().button1 = leverButton;

		GameObject fight = gamePlay.Levels[3];
		gamePlay.LevelsInfo[3].orangeFight = true;
		// Two kids take two hits each.
		gamePlay.LevelsInfo[3].TotalPaper = 5;
		// Made after TotalPaper becomes 5, so this gives Orange1 to Orange5.
		Balls("Orange", gamePlay.LevelsInfo[3], fight, gamePlay, pickUpButton, throwButton);
		// The kids' orange template also waits under the hidden Prefabs holder.
		GameObject orange = Make("KidOrange", prefabs);
		orange.AddComponent<orangescript>();
		foreach (string name in new[] { "Kid1", "Kid2" })
		{
			GameObject kid = Make(name, fight);
			kid.tag = "Enemy";
			kid.AddComponent<Animator>();
			Enemy enemy = kid.AddComponent<Enemy>();
			enemy.Scale = Make(name + "Bar", kid).transform;
			enemy.Scale.localScale = new Vector3(0.2f, 1, 1);
			ChildAnimated child = kid.AddComponent<ChildAnimated>();
			child.gameplay = gamePlay;
			child.healthscript = enemy;
			child.orangePrefab = orange;
			// The same hand transform serves as both parent and orangePosition.
			child.parent = child.orangePosition = Make(name + "Hand", kid).transform;
		}
		// OrageFightKiller completes the level in Update once its static count reaches 2.
		Make("Killer", fight).AddComponent<OrageFightKiller>().gameplay = gamePlay;
		GameObject bully = Make("Bully", fight);
		bully.tag = "Enemy";
		// Level 3 spawns at z 300, so the bully stands 10 further along z.
		bully.transform.position = new Vector3(0, 0, 310);
		bully.AddComponent<Animator>();
		NavMeshAgent agent = bully.AddComponent<NavMeshAgent>();
		agent.speed = 5;
		agent.stoppingDistance = 1;
		EnemyControl control = bully.AddComponent<EnemyControl>();
		control.RotatonDamping = 5;
		// Punch and Kick are one AudioSource.
		control.Punch = control.Kick = bully.AddComponent<AudioSource>();
		foreach (string name in new[] { "BullyFist", "BullyFoot" })
		{
			PlayerHealths limb = Make(name, bully).AddComponent<PlayerHealths>();
			// BullyFist gets punch true and Kick false, and BullyFoot the reverse.
			limb.punch = name == "BullyFist";
			limb.Kick = !limb.punch;
			limb.control = control;
			limb.gameplay = gamePlay;
		}

		// Level 4 keeps the loop's defaults: 60 seconds, 3 balls and 2 hits.
		GameObject park = gamePlay.Levels[4];
		GameObject dog = Make("Dog", park);
		dog.AddComponent<splineMove>();
		dog.AddComponent<Animation>();
		dog.AddComponent<DogAnimation>().ball = Make("DogBall", park, false);
		Make("Kennel", park).AddComponent<DisableDog>().dogs = Make("Puppy", park);
		PlayerEnable helpers = Make("Helpers", park).AddComponent<PlayerEnable>();
		helpers.Players = new[] { Make("Helper1", helpers.gameObject), Make("Helper2", helpers.gameObject) };
		Make("HelpButton", park).AddComponent<DisAbleButton>();
		Make("Rock", park).AddComponent<DetectCollision>();
		// The Gate carries FinalDestination, like the Goal of level 0.
		Make("Gate", park).AddComponent<FinalDestination>().gameplay = gamePlay;
	}
}
