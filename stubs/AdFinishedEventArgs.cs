// Stand-in for the Vungle ad SDK's AdFinishedEventArgs: how much of an ad was watched.
public class AdFinishedEventArgs
{
	public bool IsCompletedView;
	public double TimeWatched;
	public double TotalDuration;
}
