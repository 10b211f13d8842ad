/*
 * Keeps cam1 aimed at target each frame while target exists, and after time_rotate seconds (74.5
 * by default) enables cam1's Animator.
 */
using System;
using UnityEngine;
[Serializable]
public class camRotate : UnityEngine.MonoBehaviour
{
	public GameObject target;

	public float time_rotate;

	public GameObject cam1;

	public camRotate()
	{
		time_rotate = 74.5f;
	}

	public virtual void Start()
	{
		Invoke("CamRotate", time_rotate);
	}

	public virtual void Update()
	{
		if (target != null)
		{
			cam1.transform.LookAt(target.transform);
		}
	}

	public virtual void CamRotate()
	{
		((Animator)cam1.GetComponent(typeof(Animator))).enabled = true;
	}
}
