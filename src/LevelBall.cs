/*
 * Steps through the balls array one at a time, using the static count as the index of the current
 * ball. Each button handler disables the current ball's collider, hides or swaps the two buttons
 * and starts an animation on the selected car's HeroCtrl or assetEnable. A delayed Invoke then
 * destroys the ball and resets those animations. Update advances count whenever
 * throwball.EnableNextBall is raised, and after the last ball it schedules LevelFail two seconds
 * later.
 */
using UnityEngine;

public class LevelBall : MonoBehaviour {
	public GameObject[] balls;
	public GamePlay gameplay;
	public GameObject button1;
	public GameObject button2;
	/// <summary>
	/// Static, so every LevelBall shares it, and Start resets it to zero; each handler uses it to
	/// index balls.
	/// </summary>
	public static int count;
	bool FailCheck;
	// Use this for initialization
	void Start () {
		count = 0;
		// True until the fail check fires; it is cleared once so GameOver is scheduled only once.
		FailCheck = true;
	}
	public void BallButtonPressed(){
		balls [count].GetComponent<Collider> ().enabled = false;
		button1.SetActive (false);
		button2.SetActive (true);
		gameplay.SelectedCar.GetComponent<assetEnable> ().EnableBall ();
		balls [count].SetActive (false);
	}
	public void TheifClick(){
		button1.SetActive (false);
		balls [count].GetComponent<Collider> ().enabled = false;
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doPullLeverCheck ();
		// EnableNext runs 0.7 seconds later; it destroys balls[count] and only then advances
		// count.
		Invoke ("EnableNext",.7f);
	}
	public void EnableNext(){
		Destroy (balls [count]);
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doPullLeverCheckFalse ();
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doDance2False ();
		gameplay.SelectedCar.GetComponent<assetEnable> ().EnableBall ();
		// Shows the next ball only while one remains.
		count++;
		if (count < balls.Length)
			balls [count].SetActive (true);
	}
	public void StonePressed(){
		button1.SetActive (false);
		balls [count].GetComponent<Collider> ().enabled = false;
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doDance2True ();
		Invoke ("DisAblePull", .7f);
	}
	public void OrangePressed(){
		button1.SetActive (false);
		balls [count].GetComponent<Collider> ().enabled = false;
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doPullLeverCheck ();
		Invoke ("DisAblePull", .7f);
	}
	public void DisAblePull(){
		Destroy (balls[count]);
		button2.SetActive (true);
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doPullLeverCheckFalse ();
		gameplay.SelectedCar.GetComponent<HeroCtrl> ().doDance2False ();
		gameplay.SelectedCar.GetComponent<assetEnable> ().EnableBall ();

	}
	public void LevelFail(){
		gameplay.GameOver ();
	}
	void Update(){
		if (throwball.EnableNextBall) {
			count++;

			// Clearing the flag here means each raise advances count by exactly one.
			throwball.EnableNextBall = false;
			if (FailCheck) {
				// Example: with three balls, the third raise makes count 3, equal to Length, so
				// LevelFail is queued instead of a ball being shown.
				if (balls.Length == count) {
					Invoke ("LevelFail", 2f);
					FailCheck = false;
				} else {
					balls [count].SetActive (true);
				}
			}
		}
	}
}
