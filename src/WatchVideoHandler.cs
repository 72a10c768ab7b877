using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Kept across scene loads. Shows a Unity Ads rewarded video and pays 50 coins when it is watched
/// to the end.
/// </summary>
public class WatchVideoHandler : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
		DontDestroyOnLoad(this.gameObject);
    }
	public void ShowRewardedAd()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}
	private void HandleShowResult(ShowResult result)
	{
		if (result == ShowResult.Finished)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 50);
		}
	}
}
