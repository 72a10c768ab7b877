/*
 * Plays Clap for one second when the static ClpCheck is set; the first instance to see it clears
 * it, so one instance claps per request.
 */
using UnityEngine;

public class ClapChildren : MonoBehaviour
{
	public static bool ClpCheck;
    // Use this for initialization
    void Start()
    {
	
    }

	public void DisAblecheck()
	{
		GetComponent <Animator>().SetBool("Clap", false);
	}
    void Update()
    {
		if(ClpCheck == true)
		{
			ClpCheck = false;
			GetComponent<Animator> ().SetBool ("Clap", true);
			Invoke ("DisAblecheck", 1f);
		}
    }
}
