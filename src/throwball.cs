using UnityEngine;

/// <summary>
/// Thrown ball that flies forward until it hits something.
/// </summary>
public class throwball : MonoBehaviour
{
	/// <summary>
	/// Raised by a hit, and cleared by LevelBall once it shows the next ball.
	/// </summary>
	public static bool EnableNextBall;
	public float speed = 10f;

	void OnCollisionEnter(Collision collision)
	{
		EnableNextBall = true;
		Destroy(gameObject);
	}
	// Update is called once per frame
	void Update()
	{
		transform.position += transform.forward * speed * Time.deltaTime;
	}
}
