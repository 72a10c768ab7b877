using UnityEngine;

/// <summary>
/// Player hero: throws the ball held in the hand and plays the lever, dance and hit moves that the
/// level scripts ask for.
/// </summary>
public class HeroCtrl : MonoBehaviour
{
	public GameObject ball;
	public Transform hand;
	public Collider hitCollider;
	public RuntimeAnimatorController standingThrow;
	public bool CheckRotationLimit;

	/// <summary>
	/// The ball leaves the hand as a copy of the ball prefab, thrown the way the hero faces.
	/// </summary>
	public void ThrowEnable()
	{
		GetComponent<Animator>().SetBool("Throw", true);
		GetComponent<assetEnable>().Ball.SetActive(false);
		Instantiate(ball, hand.position, transform.rotation);
	}
	public void ThrowDisable()
	{
		GetComponent<Animator>().SetBool("Throw", false);
	}
	public void ChangeAnimatorRunTime()
	{
		GetComponent<Animator>().runtimeAnimatorController = standingThrow;
	}
	public void HitCollider()
	{
		hitCollider.enabled = true;
	}
	public void HitColliderfalse()
	{
		hitCollider.enabled = false;
	}
	public void doPullLeverCheck()
	{
		GetComponent<Animator>().SetBool("PullLever", true);
	}
	public void doPullLeverCheckFalse()
	{
		GetComponent<Animator>().SetBool("PullLever", false);
	}
	public void doDance2True()
	{
		GetComponent<Animator>().SetBool("Dance2", true);
	}
	public void doDance2False()
	{
		GetComponent<Animator>().SetBool("Dance2", false);
	}
}
