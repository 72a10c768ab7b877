// Stand-in for UnityEngine.RigidbodyConstraints: what physics may not move.
namespace UnityEngine
{
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126
	}
}
