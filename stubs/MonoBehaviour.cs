// Stand-in for UnityEngine.MonoBehaviour: the base of the game's scripts, with Invoke and coroutines.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(this, routine);
		}
	}
}
