using UnityEngine;

/// <summary>
/// Shows what the hero holds: the ball in the hand, or the asset taken.
/// </summary>
public class assetEnable : MonoBehaviour
{
	public GameObject Ball;
	public GameObject Asset;

	public void EnableBall()
	{
		Ball.SetActive(true);
	}
	public void EnableAsset()
	{
		Asset.SetActive(true);
	}
}
