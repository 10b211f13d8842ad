/*
 * When the character controller touches a non-kinematic rigidbody, sets its velocity to the
 * horizontal move direction times pushPower.
 */
using System;
using UnityEngine;
[Serializable]
public class pushRigidbody : MonoBehaviour
{
	public float pushPower;

	public pushRigidbody()
	{
		pushPower = 2f;
	}

	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		Rigidbody attachedRigidbody = hit.collider.attachedRigidbody;
		if (attachedRigidbody == null || attachedRigidbody.isKinematic)
		{
			return;
		}
		// Skips mostly downward hits, such as standing on top of the body.
		if (hit.moveDirection.y < -0.3f)
		{
			return;
		}
		Vector3 pushDir = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);
		attachedRigidbody.velocity = pushDir * pushPower;
	}
}
