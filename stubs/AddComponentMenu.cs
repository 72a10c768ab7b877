// Stand-in for UnityEngine.AddComponentMenu: the editor menu a script is listed under.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.All)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
