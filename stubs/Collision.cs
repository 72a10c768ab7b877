// Stand-in for UnityEngine.Collision: what OnCollisionEnter and OnCollisionExit receive.
namespace UnityEngine
{
	public class Collision
	{
		public readonly GameObject gameObject;

		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}
}
