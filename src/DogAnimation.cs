/*
 * Timed from Start: stopped with the cat clip at 0 s, moving on its spline with the dog clip at 2
 * s, ball shown at 5 s, stopped again at 10 s.
 */
using UnityEngine;
using SWS;

public class DogAnimation : MonoBehaviour
{
	public GameObject ball;
    // Use this for initialization
    void Start()
    {
		 Invoke("EndPoint", 0f);
		 Invoke("StartPoint", 2f);
		 Invoke("EnableBall", 5f);
		 Invoke("EndPoint", 10f);
		
    }
	
	void StartPoint()
	{
		GetComponent<splineMove>().enabled = true;
		GetComponent <Animation>().CrossFade("dog");
	}
	void EnableBall()
	{
		ball.SetActive(true);
	}

	void EndPoint()
	{
		GetComponent<splineMove>().enabled = false;
		GetComponent <Animation>().CrossFade("cat");
	}

    // Update is called once per frame
    void Update()
    {
        
    }
}
