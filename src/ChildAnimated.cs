/*
 * Drives a child that throws oranges and reacts to ball hits. Update takes the Throw flag when Hit
 * is clear and calls Throws, which spawns an orange at orangePosition under parent, gives it
 * Target and this transform, sets the animator's Throw flag, clears it after 2 s and re-arms Throw
 * after 6 s, so throws start at most every 6 s. A ball collision adds one to healthscript.count,
 * blocks throwing for 1 s and aims Target at gameplay.SelectedCar. OrangeSys releases the orange
 * from the latest Throws.
 */
using UnityEngine;

public class ChildAnimated : MonoBehaviour
{

	public GameObject player;
	public GameObject orangePrefab;
	public GameObject orange;
	public Transform parent;
	public Transform orangePosition;
	public GamePlay gameplay;
	public Enemy healthscript;
	public Transform Target;
	public Animator a;
	public bool Hit;
	public bool Throw;
	public float rotationSpeed = 0.5f;
    // Use this for initialization
    void Start()
    {
		a = GetComponent<Animator>();
		Hit = false;
		Throw = true;
	
    }
	/// <summary>
	/// Each ball hit adds to this child's own Enemy count and turns this child toward the selected
	/// player.
	/// </summary>
	void OnCollisionEnter (Collision collision)
	{
		if(collision.gameObject.tag =="ball")
		{
			healthscript.count= healthscript.count +1;
			Hit = true;
			Invoke("DisAbleHit", 1f);
			Target = gameplay.SelectedCar.transform;
			
		}
			
	}
	public void DisAbleHit()
	{
		Hit = false;
	}
	public void Throws()
	{
		orange = Instantiate(orangePrefab, orangePosition.position, orangePosition.rotation) as GameObject;
		orange.GetComponent<orangescript>().Target = Target;
		orange.GetComponent<orangescript>().handbone = transform;
		orange.transform.parent = parent;
			a.SetBool("Throw", true);
			Invoke("DisableThrow", 2f);
			Invoke("ThrowEnable", 6f);
	}
	public void OrangeSys()
	{
		orange.GetComponent<orangescript>().Release();
	}
	public void DisableThrow()
	{
		a.SetBool("Throw", false);
	}
	public void ThrowEnable()
	{
		Throw = true;
	}


    // Update is called once per frame
    void Update()
    {
		// A throw that comes due during a hit is not lost: Throw stays true and the throw starts
		// once Hit clears.
		if(!Hit && Throw == true)
		{
			Throw = false;
			Throws();
			
			
		}
		// With no Target the child keeps its facing.
		if(Target != null)
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Target.position - transform.position), rotationSpeed * Time.deltaTime);
		
    
	}
}
