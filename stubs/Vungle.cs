// Stand-in for the Vungle ad SDK: plays no ad. Once init has run an ad is available and, on the next
// frame, watched to the end, unless a test sets a switch.
using System;
using UnityEngine;

public static class Vungle
{
	public static bool adAvailable = true;
	public static bool watchedToEnd = true;
	public static event Action onAdStartedEvent;
	public static event Action<AdFinishedEventArgs> onAdFinishedEvent;
	public static event Action<bool> adPlayableEvent;
	static bool initialized;

	public static void init(string androidAppId, string iosAppId, string windowsAppId)
	{
		initialized = true;
		adPlayableEvent?.Invoke(isAdvertAvailable());
	}

	public static bool isAdvertAvailable()
	{
		return initialized && adAvailable;
	}

	public static void playAd()
	{
		playAd(false, "");
	}

	public static void playAd(bool incentivized, string user)
	{
		playAd(incentivized, user, 0);
	}

	public static void playAd(bool incentivized, string user, int orientation)
	{
		if (!isAdvertAvailable())
			return;
		onAdStartedEvent?.Invoke();
		AdFinishedEventArgs finish = new AdFinishedEventArgs { IsCompletedView = watchedToEnd, TotalDuration = 15, TimeWatched = watchedToEnd ? 15 : 5 };
		Engine.Later(() => onAdFinishedEvent?.Invoke(finish));
	}
}
