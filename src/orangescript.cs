using UnityEngine;

/// <summary>
/// Orange held in a child's hand until Release, then flying toward Target; a hit on the player
/// counts against its health.
/// </summary>
public class orangescript : MonoBehaviour
{
	public Transform Target;
	public Transform handbone;
	public float speed = 10f;
	bool released;

	public void Release()
	{
		transform.parent = null;
		released = true;
	}
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			collision.gameObject.GetComponent<HealthDecrese>().count += 1;
			Destroy(gameObject);
		}
	}
	// Update is called once per frame
	void Update()
	{
		if (released && Target != null)
		{
			transform.position = Vector3.MoveTowards(transform.position, Target.position, speed * Time.deltaTime);
		}
	}
}
