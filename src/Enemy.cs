/*
 * Tracks hits on an enemy and sets its Scale bar's x to 0.2, 0.1 or 0 for zero, one or two hits.
 * Update compares count with val, the last count handled, so each new hit is acted on once: below
 * two it plays Hit for 0.5 s; at two or more it clears Throw and Hit and, after 1 s, adds one to
 * OrageFightKiller.count and destroys the enemy.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
	public Transform Scale;
	/// <summary>
	/// Hits on this enemy, added by its ChildAnimated.
	/// </summary>
	public int count;
	private int val;
	public float values = 0.2f;
    // Use this for initialization
    void Start()
    {
		count = 0;
		val = 0;
    }
	


    // Update is called once per frame
    void Update()
    {
		
		if(count == 0)
		{
			values = 0.2f;
		}
		if(count == 1)
		{
		values = 0.1f;
		}
		if(count == 2)
		{
		values = 0f;
		}
		
		 Scale. localScale = new Vector3 (values, Scale.localScale.y, Scale.localScale.z);
	
		if( count > val)
		{
			if(count >= 2)
			{
				DeadCall();
			}
			else
			{
				CountVal();
			}
			
			
		}
    }
	void CountVal()
	{
		gameObject.GetComponent <Animator>().SetBool("Hit", true);
		val = count;
		Invoke("CancelCount", 0.5f);
	}
	void DeadCall()
	{
		val = count;
		GetComponent <Animator>().SetBool("Throw", false);
		GetComponent <Animator>().SetBool("Hit", false);
		Invoke("DestroyObject", 1);
	}
		
	void DestroyObject()
	{
		OrageFightKiller.count += 1;
		Destroy(gameObject);
	}
	void CancelCount()
	{
		gameObject.GetComponent <Animator>().SetBool("Hit", false);
	}
}
