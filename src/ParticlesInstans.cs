using System;
using UnityEngine;
[Serializable]
public class ParticlesInstans : MonoBehaviour
{
	public GameObject instPart;

	public float instDist;

	public bool instMouseBut;

	public bool instCycle;

	/// <summary>
	/// Each cycling instance advances its own counter every frame.
	/// </summary>
	[NonSerialized]
	public float _timeCounterValue;

	public float _timer;

	public ParticlesInstans()
	{
		instDist = 1f;
		_timer = 2f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (instCycle)
		{
			_timeCounterValue += Time.deltaTime;
			// Spawns when its counter passes _timer, placed instDist units ahead of this
			// object along its forward axis.
			if (_timeCounterValue > _timer)
			{
				_timeCounterValue = 0;
				UnityEngine.Object.Instantiate(instPart, transform.position + transform.TransformDirection(Vector3.forward) * instDist, transform.rotation);
			}
		}
		if (instMouseBut && Input.GetMouseButtonDown(0))
		{
			UnityEngine.Object.Instantiate(instPart, transform.position + transform.TransformDirection(Vector3.forward) * instDist, transform.rotation);
		}
	}
}
