// Stand-in for UnityEngine.Advertisements.ShowOptions: who hears how an ad ended.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}
}
