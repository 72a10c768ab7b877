using UnityEngine;

/// <summary>
/// Cone that fails the level when the player touches it.
/// </summary>
public class coneCollisionDetection : MonoBehaviour
{
	/// <summary>
	/// Static, so LevelCollision can skip its completion after a game over. Start resets it.
	/// </summary>
	public static bool GameOver;
	public GamePlay gameplay;
    // Use this for initialization
    void Start()
    {
		GameOver = false;
    }
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			GameOver = true;
			gameplay.GameOver();
		}
	}
}
