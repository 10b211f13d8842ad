/*
 * Moves forward along its own axis at _speed units per second and destroys itself destroyAfter
 * seconds (28) after Start.
 */
using System;
using UnityEngine;
[Serializable]
public class redBird : UnityEngine.MonoBehaviour
{
	public float _speed;

	public float destroyAfter;

	public redBird()
	{
		_speed = 2f;
		destroyAfter = 28f;
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, destroyAfter);
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.forward * Time.deltaTime * _speed);
	}
}
