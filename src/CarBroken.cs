using UnityEngine;

/// <summary>
/// A car that breaks at its first ball hit; enough broken cars complete the level.
/// </summary>
public class CarBroken : MonoBehaviour
{
	/// <summary>
	/// Static, so every car adds to one tally that the HUD shows. Start resets it to zero.
	/// </summary>
	public static int count;
	public GamePlay gameplay;
	public bool Broken;
    // Use this for initialization
    void Start()
    {
		count = 0;
    }
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "ball" && !Broken)
		{
			Broken = true;
			count++;
			// Equal, not at least, so the level completes once.
			if (count == gameplay.LevelInfo.PaperRequiredCollision)
			{
				gameplay.LevelComplete();
			}
		}
	}
}
