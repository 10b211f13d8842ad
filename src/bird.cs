/*
 * Moves forward along its own axis at _speed units per second; after 62 s it shows redBird and
 * destroys itself one second later.
 */
using System;
using UnityEngine;
[Serializable]
public class bird : UnityEngine.MonoBehaviour
{
	public float _speed;

	public GameObject redBird;

	public bird()
	{
		_speed = 1f;
	}

	public virtual void Start()
	{
		Invoke("RED", 62f);
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.forward * Time.deltaTime * _speed);
	}

	public virtual void RED()
	{
		redBird.SetActive(true);
		UnityEngine.Object.Destroy(gameObject, 1f);
	}
}
