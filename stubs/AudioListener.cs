// Stand-in for UnityEngine.AudioListener: the game's master volume.
namespace UnityEngine
{
	public static class AudioListener
	{
		public static float volume = 1;
	}
}
