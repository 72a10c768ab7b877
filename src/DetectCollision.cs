using UnityEngine;

/// <summary>
/// Behaviour with no logic. It only serves as a component on an object.
/// </summary>
public class DetectCollision : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
