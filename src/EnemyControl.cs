using UnityEngine;


/// <summary>
/// Chases the tagged player on the NavMesh inside DistanceFollow and attacks when it reaches it.
/// </summary>
public class EnemyControl : MonoBehaviour
{
	public Transform player;
	public float DistanceFollow = 50f;
	public float PlayerDistance ;
	public float RotatonDamping ;
	public float speed ;
	public NavMeshAgent agent;
	public bool punch;
	public AudioSource Punch, Kick;
	public bool kick;
	public bool Check;
    // Use this for initialization
    void Start()
    {
		agent = GetComponent<NavMeshAgent>();
		Check = true;
    }

    // Update is called once per frame
    void Update()
    {
		// The player is looked up by tag on demand. The first frame that finds it only stores it
		// and returns.
		if (player == null)
		{
			// FindWithTag returns null when no object has the Player tag, and then .transform
			// throws.
			player = GameObject.FindWithTag("Player").transform;
			return;
		}
		// Calculate the distance.
		PlayerDistance = Vector3.Distance(player.position, transform.position);
		// Check if player is close enough to the gameobject
		if (PlayerDistance < DistanceFollow)
		{
			// Chases until the agent is within its stopping distance of the player, then attacks.
			if(PlayerDistance > agent.stoppingDistance)
			{
				LookAtRotation();
			Chase();
			}
			else
			{
				LookAtRotation();
				gameObject.GetComponent <Animator>().SetBool("Run", false);
				bool hitPlaying = gameObject.GetComponent <Animator>().GetBool("Hit");
				// Attacks only when no earlier attack is pending (Check) and the Hit animation is
				// not playing.
				if(Check == true && hitPlaying == false)
				{
					HitPlayer();
				}
			}
			
		}
		else
		{
			LookAtRotation();
			gameObject.GetComponent <Animator>().SetBool("Run", false);
		}
			
    }
	public void LookAtRotation()
	{
		// Evaluate the target rotation by using LookAt
		Quaternion rotation = Quaternion.LookRotation(player.position - transform.position);
		// Lerp the rotation between the players rotation and the target rotation by multiplying it with RotationDamping
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * RotatonDamping);
	}
	/// <summary>
	/// Random.Range(0,10) gives an int from 0 to 9, so values 6 to 9 punch (40%) and 0 to 5 kick
	/// (60%).
	/// </summary>
	public void HitPlayer()
	{
		// Check stays false until Resume runs one second later, which limits attacks to one per
		// second.
		Check = false;
		int rnd = Random.Range(0,10);
		if(rnd >5)
		{
			gameObject.GetComponent <Animator>().SetBool("Punch", true);
			punch = true;
		}
		else
		{
			gameObject.GetComponent <Animator>().SetBool("Kick", true);
			kick = true;
		}
		Invoke("Resume", 1f);
	}
	public void Resume()
	{
		gameObject.GetComponent <Animator>().SetBool("Punch", false);
		gameObject.GetComponent <Animator>().SetBool("Kick", false);
		Check = true;
	}
	public void Chase()
	{
		agent.SetDestination(player.position);
		gameObject.GetComponent <Animator>().SetBool("Run", true);
	}
}
