/*
 * Trigger probe that only logs when a collider tagged Enemy or BigEnemy enters it; this class does
 * not read its limb flags or gameplay.
 */
using UnityEngine;

public class EnemyHandler : MonoBehaviour
{
	public bool Lefthand;
	public bool RightHand;
	public bool LeftLeg;
	public bool RightLeg;
	public GamePlay gameplay;

    // Use this for initialization
    void Start()
    {
		
    }

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag =="Enemy")
		{
			Debug.Log("Enemy has detected");	
		}
		else if(other.gameObject.tag =="BigEnemy")
		{
			Debug.Log("Big Enemy has detected");	
		}
			
	}

    // Update is called once per frame
    void Update()
    {
        
    }
}
