using UnityEngine;

/// <summary>
/// Tally of children killed in the orange fight; enough kills complete the level.
/// </summary>
public class OrageFightKiller : MonoBehaviour
{
	/// <summary>
	/// Static, so each Enemy adds to it as it dies. Start resets it to zero.
	/// </summary>
	public static int count;
	public GamePlay gameplay;
	bool Completed;
    // Use this for initialization
    void Start()
    {
		count = 0;
    }
    // Update is called once per frame
    void Update()
    {
		if (!Completed && count >= gameplay.LevelInfo.PaperRequiredCollision)
		{
			Completed = true;
			gameplay.LevelComplete();
		}
    }
}
