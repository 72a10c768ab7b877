/*
 * Walks the Cubes array with count, pairing each cube with the banner at the same index.
 * ColliderClick and TheftClick set the static Collider flag for two seconds and start the lever
 * pull on the selected car. Half a second later they destroy the current cube, show the next one
 * and stop the pull. After the last cube, LevelComplete runs two seconds later unless
 * coneCollisionDetection.GameOver is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class LevelCollision : MonoBehaviour {
	public GameObject button;
	public static bool Collider;
	public GameObject[] Cubes;
	public GameObject[] banners;
	public int count;
	public int totalNo;
	public GamePlay gameplay;
	// Use this for initialization
	void Start () {
		Collider = false;
	}
	public void ColliderClick(){
		Debug.Log ("count" + count);
		Collider = true;
		Invoke ("DisAbleCollider", 2f);
		if (count < Cubes.Length) {
			gameplay.SelectedCar.GetComponent<HeroCtrl> ().doPullLeverCheck ();
			Invoke ("ActiveBanner", .5f);
			Invoke ("CancelPull", .5f);
		} else {
			Destroy (Cubes [Cubes.Length - 1]);
			Invoke ("LevelComplete", 2f);
		}
	}

	public void TheftClick(){
		Collider = true;
		Invoke ("DisAbleCollider", 2f);
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doPullLeverCheck ();
		Invoke ("CancelPulls", .5f);

	}
	public void CancelPull(){
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doPullLeverCheckFalse ();

	}
	public void CancelPulls(){
		Destroy (Cubes [count]);
		count++;
		if (count < Cubes.Length)
			Cubes [count].SetActive (true);	
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doPullLeverCheckFalse ();
		gameplay.SelectedCar.GetComponent<assetEnable> ().EnableAsset ();

	}
	public void ActiveBanner(){


		// banners must be at least as long as Cubes, because both use the same index.
		banners [count].SetActive (true);
		Destroy (Cubes [count]);
		count++;
		if (count < Cubes.Length) {
			Cubes [count].SetActive (true);
		} else {
			Invoke ("LevelComplete", 2f);
		}

	}
    void LevelComplete()
    {
        // Checked after the delay, so a GameOver raised during those two seconds stops completion.
        if (!coneCollisionDetection.GameOver)
        {
            gameplay.LevelComplete();
        }
    }
	void DisAbleCollider(){
		Collider = false;
	}
	// Update is called once per frame
	void Update () {
	}
}
