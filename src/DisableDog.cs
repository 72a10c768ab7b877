using UnityEngine;

public class DisableDog : MonoBehaviour
{
	/// <summary>
	/// Hidden as the scene starts and must be assigned in the inspector.
	/// </summary>
	public GameObject dogs;
    // Use this for initialization
    void Start()
    {
		dogs.SetActive(false);
    } 

    // Update is called once per frame
    void Update()
    {
        
    }
}
