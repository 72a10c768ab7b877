using UnityEngine;

/// <summary>
/// Trigger that fails the level when the player enters it.
/// </summary>
public class GameOverCalled : MonoBehaviour
{
	public GamePlay std;
    // Use this for initialization
    void Start()
    {
		
    }
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// GameOver runs while SelectedCar is still active. The player is hidden afterward.
			std.GameOver();
			GameObject.FindWithTag("Player").SetActive(false);
		}
	}

    // Update is called once per frame
    void Update()
    {
		
    }
}
