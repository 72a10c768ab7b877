// Stand-in for UnityEngine.NavMeshAgent: moves its object straight to the destination at its speed
// each frame; there is no mesh to walk around.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 destination;
		bool moving;

		public void SetDestination(Vector3 target)
		{
			destination = target;
			moving = true;
		}

		void Update()
		{
			if (moving)
				transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
		}
	}
}
