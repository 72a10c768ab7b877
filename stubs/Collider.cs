// Stand-in for UnityEngine.Collider: an object's shape for contacts; a disabled one has none.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}
}
