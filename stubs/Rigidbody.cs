// Stand-in for UnityEngine.Rigidbody: physics on an object, of which only its constraints are kept.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}
}
