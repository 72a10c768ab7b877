using UnityEngine;

/// <summary>
/// Goal trigger that ends the level when the player enters it.
/// </summary>
public class FinalDestination : MonoBehaviour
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
			// The player is hidden half a second later, after LevelComplete has already shown its
			// screen.
			Invoke("Off", 0.5f);
			
			gameplay.LevelComplete();
		}
	}
	void Off()
	{
		GameObject.FindWithTag("Player").SetActive(false);
	}

    // Update is called once per frame
    void Update()
    {
		
    }
}
