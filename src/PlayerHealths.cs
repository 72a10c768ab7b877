using UnityEngine;

public class PlayerHealths : MonoBehaviour {
	public bool punch;
	public bool Kick;
	public EnemyControl control;
	public GamePlay gameplay;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			// A hit counts only when the enemy's attack matches this zone's type, and the flag is
			// cleared so one attack scales down once.
			if (control.punch && punch) {
				control.punch = false;
				gameplay.ReduceScale ();
			} else if (control.kick && Kick) {
				control.kick = false;
				gameplay.ReduceScale ();
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
