/*
 * Shows the level number counted from one, then types the level's LevelText into LevelHelpText one
 * character per step, each step waiting a frame plus time seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelHelp : MonoBehaviour {
	public GamePlay gamePlay;
	public Text LevelNo;
	public float time;
	public Text LevelHelpText;
	public string all = string.Empty;
	// Use this for initialization
	void Start () {
		LevelNo.text = "Level No " + (gamePlay.LevelNo+1).ToString ();
		all = gamePlay.LevelsInfo [gamePlay.LevelNo].LevelText;
		StartCoroutine(Animate());
	}
	IEnumerator Animate()
	{
		foreach(char letter in all.ToCharArray())
		{
			LevelHelpText.text =LevelHelpText.text + letter;
			yield return 0;
			yield return new WaitForSeconds(time);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
