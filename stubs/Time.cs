// Stand-in for UnityEngine.Time: the length of the frame being run.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}
}
