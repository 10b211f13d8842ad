/*
 * Sets ambient light to 1 and enables its own Animator after timeAnimOn seconds; once allOn
 * becomes true, one frame darkens ambient light, sets fog to 5 to 20.42 units, activates cam1 and
 * allObj, and destroys rock and this GameObject.
 */
using System;
using UnityEngine;
[Serializable]
public class camera_0 : UnityEngine.MonoBehaviour
{
	public float timeAnimOn;

	public GameObject rock;

	public GameObject cam1;

	public GameObject allObj;

	public bool allOn;

	public camera_0()
	{
		timeAnimOn = 5f;
	}

	public virtual void Start()
	{
		RenderSettings.ambientIntensity = 1f;
		Invoke("Cam0_animatorOn", timeAnimOn);
	}

	public virtual void Update()
	{
		if (allOn)
		{
			RenderSettings.ambientIntensity = 0;
			RenderSettings.fogStartDistance = 5f;
			RenderSettings.fogEndDistance = 20.42f;
			cam1.SetActive(true);
			allObj.SetActive(true);
			UnityEngine.Object.Destroy(rock);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Cam0_animatorOn()
	{
		((Animator)GetComponent(typeof(Animator))).enabled = true;
	}
}
