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

	/// <summary>
	/// Pushes non-kinematic rigidbodies the controller walks into.
	/// </summary>
	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		Rigidbody attachedRigidbody = hit.collider.attachedRigidbody;
		if (attachedRigidbody == null || attachedRigidbody.isKinematic)
		{
			return;
		}
		// Hits moving downward more steeply than -0.3 are ignored, so standing on or landing on a
		// body does not shove it.
		if (!(hit.moveDirection.y >= -0.3f))
		{
			return;
		}
		float pushX = hit.moveDirection.x;
		// Vertical push is dropped, so bodies are only moved horizontally, at pushPower times the
		// walking direction.
		float pushY = 0;
		Vector3 moveDirection = hit.moveDirection;
		Vector3 vector = new Vector3(pushX, pushY, moveDirection.z);
		attachedRigidbody.velocity = vector * pushPower;
	}
}
