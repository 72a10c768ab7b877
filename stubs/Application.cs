// Stand-in for UnityEngine.Application: scene loads, and store pages, which are printed.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}
}
