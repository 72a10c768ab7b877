// Stand-in for UnityEngine.RuntimeAnimatorController: a named set of animations for an Animator.
namespace UnityEngine
{
	public class RuntimeAnimatorController : Object
	{
	}
}
