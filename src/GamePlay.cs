/*
 * Level controller for the play scene. Start reads the saved Car and LevelNo, keeps only the
 * chosen car and level object, places the car at the level's start and shows the level's
 * StartingEnim intro; 8 s later AfterStartEnim hides it, turns on camera and controls and starts
 * the countdown. Update runs the countdown and refreshes the level's counter texts; finishing,
 * failing or running out of time stops the timer and shows a screen. Skipping a level or buying
 * extra time sets the static fail or timesof flag and plays a rewarded ad whose callback does the
 * matching work.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class GamePlay : MonoBehaviour
{
	public GameObject[] Cars;
	

	public int carNo;
	public int LevelNo;
	public bool RescueCheck;
	public bool Timer;
	public Text time;
	public GameObject Camera;
	public GameObject CNJoyStick;
	public GameObject FightControl;

	public GameObject PianoButton;
	public Text PaperLeft, PaperCollidedWithPrincipal;
	public GameObject PaperLefts, PaperCollidedWithPrincipals;
	public Text coin;
	public SelectedLevelInfo[] LevelsInfo;
	public SelectedLevelInfo LevelInfo;
	public GameObject[] Levels;
	public GameObject SelectedLevel;
	public GameObject[] Stars;
	public GameObject SelectedCar;
	public float timer; 
	public GameObject Times;
	/// <summary>
	/// Static so InitializeVungle's ad finish handler can read it; LevelResumeClick sets it to ask
	/// for extra time.
	/// </summary>
	public static bool timesof = false;
	public int coins ;
	/// <summary>
	/// Static like timesof; SkipLevelCLick sets it to ask for a level skip.
	/// </summary>
	public static bool fail = false;
	public GameObject FailedScreen;
	public GameObject PauseScreen;
	public GameObject TimesUpScreen;
	public GameObject LevelCompleteScreen;

	
	public GameObject Loading;
	public GameObject RateUS;
	public GameObject LevelHelp;
	bool OkCheck = false;
    // Use this for initialization
    void Start()
    {
		carNo =  PlayerPrefs.GetInt("Car");
		LevelNo =  PlayerPrefs.GetInt("LevelNo");
		CNJoyStick.SetActive(false);
		FightControl.SetActive(false);
		// LevelInfo is only assigned inside LevelModeSelect, so this first SelectCar checks the
		// mode flags of whatever LevelInfo held before.
		SelectCar();
		LevelHelp.SetActive(true);
		Camera.SetActive(false);
		LevelModeSelect();
		
		SetTimer();
		
		Debug.Log("Level No" +LevelNo);
		LevelsInfo[LevelNo].StartingEnim.SetActive(true);
		// Play starts 8 s later in AfterStartEnim, which sets Timer so Update starts counting
		// down.
		Invoke("AfterStartEnim", 8f);
    }
	void AfterStartEnim()
	{
		OkCheck = false;
		LevelInfo.StartingEnim.SetActive(false);
		Camera.SetActive(true);
		
		RescueCheck = false;
		LevelHelp.SetActive(false);
		CNJoyStick.SetActive(true);
		FightControl.SetActive(true);
		CancelParticles();
		coin.text = PlayerPrefs.GetInt("Coins").ToString();
		fail = false;
		timesof = false;
		RateUS.SetActive(false);
		StartScreen();
		// Repeated now that LevelInfo is set, so SelectCar's per-mode setup applies;
		// LevelModeSelect also reloads timer from LevelInfo.Time, so the 8 s intro does not use up
		// the countdown.
		SelectCar();
		LevelModeSelect();
		SetTimer();
		
		Timer = true;
		SimpleConversion();
	}
	public void StartScreen()
	{
		Loading.SetActive(false);
		FailedScreen.SetActive(false);
		TimesUpScreen.SetActive(false);
		LevelCompleteScreen.SetActive(false);
		PauseScreen.SetActive(false);
	}

	public void FlightConversion()
	{
		// While flying, the fight controls are hidden; SimpleConversion turns them back on.
		SelectedCar.GetComponent <Animator>().SetBool ("Flying",true);
		FightControl.SetActive(false);
	}
	
	public void ThrowBall()
	{
		// Enables throwing on the car's HeroCtrl for 1 s.
		SelectedCar.GetComponent<HeroCtrl>().ThrowEnable();
		Invoke("DisAbleThrowBall", 1f);
	}
	public void DisAbleThrowBall()
	{
		SelectedCar.GetComponent<HeroCtrl>().ThrowDisable();
	}

	public void SimpleConversion()
	{
		SelectedCar.GetComponent <Animator>().SetBool ("Flying",false);
		FightControl.SetActive(true);
	}
	public void LevelModeSelect()
	{
		// Keeps the entry at index LevelNo and destroys all others; if no index matches,
		// SelectedLevel keeps its earlier value.
		for(int i = 0; i < Levels.Length; i++)
		{
			if( i == LevelNo)
			{	
				SelectedLevel = Levels[i];
			}
			else
			{
				Destroy(Levels[i]);
			}
		}
		SelectedLevel.SetActive(true);
		
		SetLevelProperties();
	}
	public void SetLevelProperties()
	{
		LevelInfo = LevelsInfo[LevelNo];
		
		
		SelectedCar.transform.position = LevelInfo.position.position;
		SelectedCar.transform.rotation = LevelInfo.position.rotation;
		// Level Time is in seconds, as SetTimer divides it by 60 for minutes.
		timer =LevelInfo.Time;
		
	}
    
	void DeActivePlayer()
	{
		SelectedCar.SetActive(true);
	}



	void ActiveParticles()
	{
		
	}

	void CancelParticles()
	{
	
	}

	public void OkClick()
	{
		Timer = true;
		// Hides the car now; DeActivePlayer sets it active again 2 s later.
		SelectedCar.SetActive(false);
		OkCheck = true;
		Invoke("ActiveParticles", 1f);
		
		Invoke("DeActivePlayer", 2f);
		Invoke("CancelParticles", 3f);
		
	}

	
	
    // Update is called once per frame
    void Update()
    {
		
		if (Timer == true)
		{
			SetTimer();
		}
		// Each mode writes its own counters. In FreezePosition, PaperCollidedWithPrincipal shows
		// principal hits against the required count and PaperLeft shows papers left; hit mode
		// swaps the roles, with PaperLeft showing CarBroken.count against PaperRequiredCollision.
		if(LevelInfo.FreezePosition == true)
		{
			PaperCollidedWithPrincipal.text = PrincipalMoveMent.count.ToString()+ " / " + LevelInfo.PaperRequiredCollision.ToString();
			PaperLeft.text = (LevelInfo.TotalPaper - LevelBall.count).ToString()+ " / " + LevelInfo.TotalPaper.ToString();
		}
		if(LevelInfo.hit == true)
		{
			PaperLeft.text = CarBroken.count.ToString()+ " / " + LevelInfo.PaperRequiredCollision.ToString();
			PaperCollidedWithPrincipal.text = (LevelInfo.TotalPaper - LevelBall.count).ToString()+ " / " + LevelInfo.TotalPaper.ToString();
		}
		if(LevelInfo.orangeFight == true)
		{
			PaperCollidedWithPrincipal.text = (LevelInfo.TotalPaper - LevelBall.count).ToString()+ " / " + LevelInfo.TotalPaper.ToString();
			
		}
    }
	public void NextCLick ()
	{
		// LevelNo is raised to CurrentLevel only when CurrentLevel is ahead, so replaying an old
		// level does not lower it.
		if(PlayerPrefs.GetInt("CurrentLevel") > PlayerPrefs.GetInt("LevelNo"))
		{
			PlayerPrefs.SetInt("LevelNo",PlayerPrefs.GetInt("CurrentLevel"));
		}
		Loading.SetActive(true);
		Application.LoadLevel ("GamePlay");
		
	}
	public void SkipLevelCLick()
	{
		fail = true;
		ShowUnityRewardedAd();
		
	}

	public void SkipLevel()
	{
		// The failed screen stays up until the skip is paid, so a skipped or missing ad leaves the
		// player on it.
		FailedScreen.SetActive(false);
		// Advances only below the last level and when CurrentLevel is not ahead of LevelNo.
		// Example: TotalLevels 10, CurrentLevel 3, LevelNo 3 gives CurrentLevel 4, then 4 > 3
		// raises LevelNo to 4, so the reload plays level 4.
		if(PlayerPrefs.GetInt("CurrentLevel") < PlayerPrefs.GetInt("TotalLevels") -1 && PlayerPrefs.GetInt("CurrentLevel") <= PlayerPrefs.GetInt("LevelNo"))
			{
				PlayerPrefs.SetInt("CurrentLevel",PlayerPrefs.GetInt("CurrentLevel") + 1);
			}
			else
			{
				PlayerPrefs.SetInt("CurrentLevel",PlayerPrefs.GetInt("CurrentLevel"));
			}
			
			if(PlayerPrefs.GetInt("CurrentLevel") >  PlayerPrefs.GetInt("LevelNo"))
			{
				PlayerPrefs.SetInt("LevelNo",PlayerPrefs.GetInt("LevelNo") + 1);
			}
		Application.LoadLevel ("GamePlay");	
	}
	public void LevelComplete()
	{
		SelectedCar.GetComponent <Indicator>().enabled = false;
		Timer = false;
		
		// The rate prompt can appear only after levels with an index above 3.
		if (LevelNo > 3)
		{
			RateImage();
		}
		// Same advance rule as SkipLevel, but LevelNo is left alone here; NextCLick copies
		// CurrentLevel into LevelNo when the player moves on.
		if(PlayerPrefs.GetInt("CurrentLevel") < PlayerPrefs.GetInt("TotalLevels") -1 && PlayerPrefs.GetInt("CurrentLevel") <= PlayerPrefs.GetInt("LevelNo"))
			{
				PlayerPrefs.SetInt("CurrentLevel",PlayerPrefs.GetInt("CurrentLevel") + 1);
			}
			else
			{
				PlayerPrefs.SetInt("CurrentLevel",PlayerPrefs.GetInt("CurrentLevel"));
			}
		LevelCompleteScreen.SetActive(true);
		ShowStar();
	}

	public void ShowStar()
	{
		// Each call adds a flat 400 coins.
		PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins") + 400);
		coin.text = PlayerPrefs.GetInt("Coins").ToString();
	}
	public void GameOver()
	{
		SelectedCar.GetComponent <Indicator>().enabled = false;
		Timer = false;
		FailedScreen.SetActive(true);
		
	}
	public void TimesUp()
	{
		Timer = false;
		SelectedCar.GetComponent <Indicator>().enabled = false;
		TimesUpScreen.SetActive(true);
	}
	public void SelectCar()
	{
		// Keeps the car at index carNo and destroys the rest.
		for(int i = 0; i < Cars.Length; i ++)
		{
			if( i == carNo)
			{	
				SelectedCar = Cars[i];
			}
			else
			{
				Destroy(Cars[i]);
			}
		}
		SelectedCar.SetActive(true);
		// FreezePosition locks the car's Rigidbody fully and limits HeroCtrl rotation; hit and
		// orangeFight modes enable the Indicator, and orangeFight also enables HealthDecrese.
		// LevelComplete, GameOver and TimesUp turn the Indicator off again.
		if(LevelInfo.FreezePosition == true)
		{
			SelectedCar.GetComponent<Rigidbody>().constraints =RigidbodyConstraints.FreezeAll;
			SelectedCar.GetComponent<HeroCtrl>().ChangeAnimatorRunTime();
			SelectedCar.GetComponent<HeroCtrl>().CheckRotationLimit = true;
			SelectedCar.GetComponent <Indicator>().enabled = true;
			PaperLefts.SetActive(true);
			PaperCollidedWithPrincipals.SetActive(true);
		}	
		if(LevelInfo.hit == true)
		{
		
			SelectedCar.GetComponent <Indicator>().enabled = true;
			PaperLefts.SetActive(true);
			PaperCollidedWithPrincipals.SetActive(true);
	
		}
		if(LevelInfo.orangeFight == true)
		{	
			SelectedCar.GetComponent <Indicator>().enabled = true;
			SelectedCar.GetComponent<HealthDecrese>().enabled = true;
			PaperCollidedWithPrincipals.SetActive(true);
			
		}
		
		
	}
	public void PauseClick ()
	{
		Timer = false;
		// Volume is muted and later restored only when saved Sound is 0.
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			AudioListener.volume = 0;
		}
		PauseScreen.SetActive(true);
		
	}
	public void ReplayClick ()
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			AudioListener.volume = 1;
		}
		Timer = false;
		
		Loading.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void BoosterPressed ()
	{

	}
	public void BoosterReleased ()
	{
		
	}
	public void MainMenuClick ()
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			AudioListener.volume = 1;
		}
		Loading.SetActive(true);
		Application.LoadLevel("MainMenu");
	}
	public void ResumeClick ()
	{
		Timer = true;
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			AudioListener.volume = 1;
		}
		Debug.Log("Pause Click is enabled");
		PauseScreen.SetActive(false);
	}
	public void EnableButtonScren ()
	{
		// Stops every AudioSource that FindObjectsOfType returns before showing the piano button;
		// GameClearClick then completes the level.
		AudioSource[] allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
       
        foreach (AudioSource audioS in allAudioSources)
        {
            audioS.Stop();
        }
		PianoButton.SetActive (true);
	}
	public void GameClearClick ()
	{
		PianoButton.SetActive (false);
		LevelComplete();
	}
	public void ReduceScale ()
	{
		// HealthDecrese destroys the car and calls GameOver once its count reaches 8.
		SelectedCar.GetComponent<HealthDecrese>().count += 1;
	}

	public void RateImage()
	{
		
		// The prompt shows until RateUsClick saves RateUs as 1.
		if(PlayerPrefs.GetInt("RateUs") == 0)
		{
			RateUS.SetActive(true);
		}
		else
		{
			RateUS.SetActive(false);
		}
	}
	public void LaterClick()
	{
		RateUS.SetActive(false);
	}
	public void RateUsClick()
	{
		// Saving 1 keeps RateImage from showing the prompt again.
		PlayerPrefs.SetInt("RateUs",1);
		Application.OpenURL("market://details?id=com.fennerix.schoolgangster");
		Invoke("LaterClick", 0.5f);
	}
	public void LevelResumeClick()
	{
		timesof = true;
		ShowUnityRewardedAd();
	}
	
	public void PunchClick()
	{
		// Random.Range with ints gives 0 to 9, so values 6 to 9 (4 in 10) play Punch1 and 0 to 5
		// play Punch2; CancelPunch clears both after 1 s.
		int rnd = Random.Range(0, 10);
		
		
			if(rnd >5)
			{
				
				SelectedCar.GetComponent<Animator>().SetBool ("Punch1",true);
				Invoke("CancelPunch", 1f);
			}
			else
			{
						
				SelectedCar.GetComponent<Animator>().SetBool ("Punch2",true);
						
				Invoke("CancelPunch", 1f);
			}
		
	}
	public void KickClick()
	{
		SelectedCar.GetComponent<Animator>().SetBool ("Kick",true);
		Invoke("CancelKick", 1f);
	}
	void CancelKick()
	{
		SelectedCar.GetComponent<Animator>().SetBool ("Kick",false);
	}
	public void EnablePlayer()
	{
		
	}
	public void ComboKickClick()
	{
		Invoke("CancelComboKick", 1f);
	}
	public void HitButtonClick()
	{
		// Turns on the HeroCtrl hit collider for 0.5 s.
		SelectedCar.GetComponent<HeroCtrl>().HitCollider();
		Invoke("HitButtonDisable", 0.5f);
	}
	void HitButtonDisable()
	{
		SelectedCar.GetComponent<HeroCtrl>().HitColliderfalse();
	}
	void CancelComboKick()
	{
		SelectedCar.GetComponent<Animator>().SetBool ("ComboKick",false);
	}
	void CancelPunch()
	{
		SelectedCar.GetComponent<Animator>().SetBool ("Punch1",false);
		SelectedCar.GetComponent<Animator>().SetBool ("Punch2",false);
	}
	public void ResumeLevel()
	{
		Timer = true;
		// Extra time is a fixed 50 s, whatever the level's Time.
		timer = 50;
		AudioListener.volume = 1;
		TimesUpScreen.SetActive(false);
	}
	private void ShowVungleRewardedAd() {
		
		if (Vungle.isAdvertAvailable()) {
			Vungle.playAd(true,"TestTag",6);
			// Marks the ad as rewarded so InitializeVungle's finish handler acts on fail or
			// timesof.
			InitializeVungle.rewardedAd = true;
		}
		else
		{
			// No ad plays, so the skip or extra time request ends here.
			fail = false;
			timesof = false;
		}
	}
	void ShowUnityRewardedAd()
	{
	// Unity Ads is tried first; Vungle is the fallback when no rewarded video is ready.
	if (Advertisement.IsReady("rewardedVideo"))
        {
        ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show("rewardedVideo", options);
        }
		else
		{
		ShowVungleRewardedAd ();
		}
	}
	private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
				// fail is checked first, so if both flags are set only the skip runs.
				if(fail == true)
				{
					SkipLevel();
					
				}
				else if(timesof == true)
				{
					ResumeLevel();
				}
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
		// The request ends with its ad, so a later ad is not taken for it.
		fail = false;
		timesof = false;
    }
	public void ReduceScaler()
	{
		// Same decrement as SetTimer without updating the text; each extra call in a frame takes
		// another deltaTime off.
		timer -=  Time.deltaTime;
	}
	public void SetTimer()
	{
		timer -=  Time.deltaTime;
		// The cast truncates timer before dividing. Example: 75.4 gives 75, so 1 minute 15
		// seconds, shown as "01:15".
		int minutes = (int)timer / 60;
        int seconds = (int)timer % 60;  
		// Truncation toward zero keeps seconds at 0 while timer is between -1 and 0, so "00:00"
		// shows until timer reaches -1; TimesUp then clears Timer, so Update stops calling this.
		if(minutes <= 0 && seconds < 0)
		{
			TimesUp();
		}
		else
		{
			string tmin, tsec;
			if(minutes >=10)
			{
			tmin = (minutes).ToString();
			}
			else
			{
				tmin = "0"+(minutes).ToString();
			
			}
			if(seconds>=10)
			{
			tsec =(seconds).ToString();
			}
			else
			{
				tsec = "0"+(seconds).ToString();
			}
		time.text = tmin + ":" + tsec;
		}
		
	}


}
