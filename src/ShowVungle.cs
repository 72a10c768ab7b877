/*
 * Survives scene loads and plays Vungle ads, setting InitializeVungle flags for the simple and
 * rewarded cases. Rewarded requests fall back to a WatchVideoHandler object when no Vungle ad is
 * available.
 */
using UnityEngine;

public class ShowVungle : MonoBehaviour {

	// Use this for initialization
	void Start () {
        DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void ShowAd()
    {
        InitializeVungle.simpleAd = true;

        Vungle.playAd();
    }

    public void ShowRewarded()
    {
        if (Vungle.isAdvertAvailable())
        {
            ShowVungleRewardedAd();
        }
        else
        {
            ShowUnityRewardedAd();
        }

    }

    private void ShowVungleRewardedAd()
    {
        Vungle.playAd(true, "TestTag");
        InitializeVungle.rewardedAd = true;

    }

    private void ShowUnityRewardedAd()
    {
        // GameObject.Find returns null when no object has this name.
        GameObject.Find("WatchVideoHandler").SendMessage("ShowRewardedAd");
    }
}
