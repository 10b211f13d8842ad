/*
 * Finds objects named "out" and "inner" at Start and spins them about z at speed_out and
 * speed_inner degrees per second, opposite ways by default.
 */
using System;
using UnityEngine;
[Serializable]
public class background : UnityEngine.MonoBehaviour
{
	public GameObject @out;

	public GameObject inner;

	public float speed_inner;

	public float speed_out;

	public background()
	{
		speed_inner = -10;
		speed_out = 10;
	}

	public virtual void Start()
	{
		@out = GameObject.Find("out");
		inner = GameObject.Find("inner");
	}

	public virtual void Update()
	{
		inner.transform.Rotate(0, 0, Time.deltaTime * speed_inner);
		@out.transform.Rotate(0, 0, Time.deltaTime * speed_out);
	}
}
