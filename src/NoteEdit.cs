using UnityEngine;

public class NoteEdit : MonoBehaviour {
	public GameObject button1;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Shows the prompt button only while an object tagged Player stays inside this trigger.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			button1.SetActive (true);
		}
	}
	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "Player") {
		
			button1.SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
