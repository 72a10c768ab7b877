// Stand-in for UnityEngine.Random: whole numbers from min up to, not including, max.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
}
