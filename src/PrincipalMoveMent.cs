using UnityEngine;

/// <summary>
/// The principal counts the papers that hit it; the class claps at each, and enough hits complete
/// the level.
/// </summary>
public class PrincipalMoveMent : MonoBehaviour
{
	/// <summary>
	/// Static, so the HUD in GamePlay can show it. Start resets it to zero.
	/// </summary>
	public static int count;
	public GamePlay gameplay;
    // Use this for initialization
    void Start()
    {
		count = 0;
    }
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "ball")
		{
			count++;
			ClapChildren.ClpCheck = true;
			// Equal, not at least, so the level completes once.
			if (count == gameplay.LevelInfo.PaperRequiredCollision)
			{
				gameplay.LevelComplete();
			}
		}
	}
}
