/*
 * Sets cam1's background black at Start, then after timeOfLerpBlackStart seconds fades it toward
 * backgroundColor_MY over back_color_Lerp_duration seconds; the object destroys itself after 10 s.
 */
using System;
using UnityEngine;
[Serializable]
public class ghost_0 : UnityEngine.MonoBehaviour
{
	public GameObject cam1;

	public float back_color_Lerp_duration;

	public Color backgroundColor_MY;

	private float t_LerpColor;

	public bool backBlackLerp;

	public float timeOfLerpBlackStart;

	public ghost_0()
	{
		back_color_Lerp_duration = 3f;
		timeOfLerpBlackStart = 5f;
	}

	public virtual void Start()
	{
		((Camera)cam1.GetComponent(typeof(Camera))).backgroundColor = Color.black;
		// With the defaults the fade starts at 5 s and ends at 8 s, so it completes before this
		// destroy.
		UnityEngine.Object.Destroy(gameObject, 10f);
		Invoke("BackBlack_Lerp", timeOfLerpBlackStart);
	}

	public virtual void Update()
	{
		if (backBlackLerp)
		{
			((Camera)cam1.GetComponent(typeof(Camera))).backgroundColor = Color.Lerp(Color.black, backgroundColor_MY, t_LerpColor);
			t_LerpColor += Time.deltaTime / back_color_Lerp_duration;
		}
	}

	public virtual void BackBlack_Lerp()
	{
		backBlackLerp = true;
	}
}
