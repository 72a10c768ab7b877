using UnityEngine;

public class DisAbleButton : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
		
    }
	/// <summary>
	/// Meant to be wired to a UI event. It hides this object.
	/// </summary>
	public void DisableButton()
	{
		gameObject.SetActive(false);
	}

    // Update is called once per frame
    void Update()
    {
        
    }
}
