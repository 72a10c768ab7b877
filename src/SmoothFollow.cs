/*
 * Each LateUpdate, places the camera distance units behind the target along an eased yaw, at an
 * eased height above it, then aims it at the target. The damping values times Time.deltaTime are
 * the lerp factors, so larger values catch up faster.
 */
using UnityEngine;
public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	[AddComponentMenu("Camera-Control/Smooth Follow")]
	void LateUpdate () {
		// With no target, it looks up the Player-tagged object and starts following on the next
		// frame.
		if (!target) {
			target = GameObject.FindWithTag("Player").transform;
			return;
		}	
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		// Example: a yaw of 90 degrees and a distance of 10 put the camera 10 units along negative
		// x from the target.
		transform.position -= currentRotation * Vector3.forward * distance;
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		transform.LookAt(target);
	}
}
