using UnityEngine;

/// <summary>
/// Kept across scene loads. It starts Vungle and pays out the reward when a Vungle ad ends.
/// </summary>
public class InitializeVungle : MonoBehaviour
{

	public static bool simpleAd;
	public static bool rewardedAd;
    // Use this for initialization
    void Start()
    {
		// DontDestroyOnLoad keeps these event handlers alive when GamePlay reloads its scene.
		DontDestroyOnLoad (this.gameObject);
		Vungle.init ("YOUR_VUNGLE_ANDROID_APP_ID", "iosKey", "vungleTest");
    }
	/// <summary>
	/// Handlers are added in OnEnable and removed in OnDisable, so a disabled object gets no
	/// callbacks.
	/// </summary>
	void OnEnable () {
		Vungle.onAdStartedEvent += onAdStartedEvent;
		Vungle.onAdFinishedEvent += onAdFinishedEvent;
		Vungle.adPlayableEvent += adPlayableEvent;
	}
	void OnDisable () {
		Vungle.onAdStartedEvent -= onAdStartedEvent;
		Vungle.onAdFinishedEvent -= onAdFinishedEvent;
		Vungle.adPlayableEvent -= adPlayableEvent;
	}
	
	void onAdStartedEvent () {
		Debug.Log ("onAdStartedEvent");
	}

	void onAdFinishedEvent (AdFinishedEventArgs arg) {
		// A reward is paid only when the ad was watched to the end.
		if (arg.IsCompletedView)
		{
			if(rewardedAd == true )
			{
				if(GamePlay.fail == true)
				{
					// The controller is found by the object name "GamePlay", and SendMessage calls
					// the method by name.
					GameObject.Find("GamePlay").SendMessage("SkipLevel");
					
				}
				else if(GamePlay.timesof == true)
				{
					GameObject.Find("GamePlay").SendMessage("ResumeLevel");
				}
				else
				{
				// A rewarded ad that is neither a skip nor extra time pays 50 coins.
				PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 50);
				}
			}
			if(simpleAd == true)
			{
				
				Debug.Log("It was a simple Ad");
			}
		}
		// The flags and GamePlay's skip and extra time requests are cleared after every finish,
		// whether the ad was watched to the end or not.
		simpleAd =false;
		rewardedAd =false;
		GamePlay.fail = false;
		GamePlay.timesof = false;
		
		Debug.Log ("onAdFinishedEvent. watched: " + arg.TimeWatched + ", length: " + arg.TotalDuration + ", isCompletedView: " + arg.IsCompletedView);
	}

	void adPlayableEvent (bool playable) {
		Debug.Log ("adPlayableEvent: " + playable);
	}

    // Update is called once per frame
    void Update()
    {
        
    }
}
