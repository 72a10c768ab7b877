// Stand-in for UnityEngine.NavMeshAgent: moves its object straight toward the destination at its
// speed each frame, until it is within stoppingDistance of it; there is no mesh to walk around.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public float stoppingDistance;
		Vector3 destination;
		bool moving;

		public void SetDestination(Vector3 target)
		{
			destination = target;
			moving = true;
		}

		void Update()
		{
			if (moving && Vector3.Distance(transform.position, destination) > stoppingDistance)
				transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
		}
	}
}
