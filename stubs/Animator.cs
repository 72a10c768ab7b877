// Stand-in for UnityEngine.Animator: keeps the bools the scripts set; nothing is animated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.GetValueOrDefault(name);
		}

		public override string ToString()
		{
			return string.Join(" ", bools.Select(b => b.Key + "=" + b.Value));
		}
	}
}
