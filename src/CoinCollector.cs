/*
 * Spinning coin pickup: it turns 2 degrees about z each frame, and a Player-tagged trigger entry
 * adds 5 to saved Coins, refreshes the text, plays audio and hides the coin.
 */
using UnityEngine;
using UnityEngine.UI;


public class CoinCollector : MonoBehaviour
{
	public Text coins;
	public AudioSource audioSource;
	public GamePlay gamePlay;

    // Use this for initialization
    void Start()
    {
		transform.Rotate(0,0,2);
    }
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins") + 5);
			coins.text = PlayerPrefs.GetInt("Coins").ToString();
			audioSource.Play();
			gameObject.SetActive(false);
		}
	}
    // Update is called once per frame
    void Update()
    {
		transform.Rotate(0,0,2);
    }
}
