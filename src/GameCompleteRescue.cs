using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Trigger that completes the level when the player reaches it.
/// </summary>
public class GameCompleteRescue : MonoBehaviour
{
	public GamePlay gameplay;
    // Use this for initialization
    void Start()
    {
		
    }
 
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			gameplay.LevelComplete();
		}
	}

    // Update is called once per frame
    void Update()
    {
        
    }
}
