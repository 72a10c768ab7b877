// Stand-in for the Unity Ads service (UnityEngine.Advertisements): plays no ad. An ad is ready and
// watched to the end, unless a test sets a switch.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool adReady = true;
		public static bool watchedToEnd = true;

		public static bool IsReady(string placementId)
		{
			return adReady;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			showOptions.resultCallback(!adReady ? ShowResult.Failed : watchedToEnd ? ShowResult.Finished : ShowResult.Skipped);
		}
	}
}
