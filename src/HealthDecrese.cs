/*
 * Player health bar: Update maps count to the bar's x scale, 0.1 at zero hits stepping down to 0
 * at eight, and counts above eight keep the last width. It compares count with val so each
 * increase is handled once: at 8 or more DeadCall destroys the object after 1 s and calls
 * gameplay.GameOver, otherwise CountVal just records the count. GamePlay.ReduceScale raises count.
 */
using UnityEngine;

public class HealthDecrese : MonoBehaviour
{
	public Transform healthBar;
	public int count;
	public GamePlay gameplay;
	private int val;
	public float values = 0.2f;
    // Use this for initialization
    void Start()
    {
		healthBar.gameObject.SetActive(true);
    }
	void OnCollisionEnter (Collision collision)
	{
		
	}
	void CountVal()
	{
		val = count;
	}
	void DeadCall()
	{
		val = count;
		Invoke("DestroyObject", 1);
	}
		
	void DestroyObject()
	{
		Destroy(gameObject);
		gameplay.GameOver();
	}
	void CancelCount()
	{
	}
    // Update is called once per frame
	
    void Update()
    {
		
		if(count == 0)
		{
			values = 0.1f;
		}
		else if(count == 1)
		{
			values = 0.08f;
		}
		else if(count == 2)
		{
			values = 0.07f;
		}
		else if(count == 3)
		{
			values = 0.06f;
		}
		else if(count == 4)
		{ 
			values = 0.05f;
		}
		else if(count == 5)
		{ 
			values = 0.04f;
		}
		else if(count == 6)
		{ 
			values = 0.03f;
		}
		else if(count == 7)
		{ 
			values = 0.02f;
		}
		else if(count == 8)
		{ 
			values = 0f;
		}
		healthBar. localScale = new Vector3 (values, healthBar.localScale.y, healthBar.localScale.z);
		
	
		if( count > val)
		{
			if(count >= 8)
			{
				DeadCall();
			}
			else
			{
				CountVal();
			}
			
			
		}
    }
	
	
}
