using UnityEngine;

/// <summary>
/// Shows button1 only while something is touching this collider.
/// </summary>
public class Level1Completion : MonoBehaviour
{
	public GameObject button1;
    // Use this for initialization
    void Start()
    {
		
    }
	
	void OnCollisionEnter (Collision collision)
	{
		
		button1.SetActive(true);
	}
	void OnCollisionExit (Collision collision)
	{
		button1.SetActive(false);
	}

    // Update is called once per frame
    void Update()
    {
		
    }
}
