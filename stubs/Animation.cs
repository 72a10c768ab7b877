// Stand-in for UnityEngine.Animation: a legacy clip player; nothing is drawn.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public void CrossFade(string animation)
		{
		}
	}
}
