/*
 * The first instance survives scene loads and stores its transform statically; any later copy
 * destroys its GameObject.
 */
using System;
using UnityEngine;
[Serializable]
public class DontDestroyControls : MonoBehaviour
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
