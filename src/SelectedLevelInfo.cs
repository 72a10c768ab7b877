/*
 * Serializable per-level settings edited in the inspector; as this is not a MonoBehaviour, Unity
 * never calls its Start or Update.
 */
using UnityEngine;

[System.Serializable]
public class SelectedLevelInfo  {
	
	public Transform position;
	public float Time;
	public GameObject StartingEnim;
	public bool FreezePosition;
	public bool hit;
	public float TotalPaper;
	public float PaperRequiredCollision;
	public bool orangeFight;
	public string LevelText;
	void Start () {
		
	}
	
	void Update () {
		
	}
}
