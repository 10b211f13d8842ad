/*
 * Keeps the first instance across scene loads through a static transform; later copies destroy
 * their whole GameObject.
 */
using System;
using UnityEngine;
[Serializable]
public class DontDestroyCanvas : MonoBehaviour
{
	[NonSerialized]
	public static Transform objectTransform;

	public virtual void Awake()
	{
		if (objectTransform != null)
		{
			Destroy(gameObject);
		}
		else
		{
			DontDestroyOnLoad(this);
			objectTransform = transform;
		}
	}
}
