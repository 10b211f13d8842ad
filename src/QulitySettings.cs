/*
 * Escape switches the screen to 1280 by 640 windowed and F to the same size fullscreen, checked
 * every frame.
 */
using System;
using UnityEngine;
[Serializable]
public class QulitySettings : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Screen.SetResolution(1280, 640, false);
		}
		if (Input.GetKeyDown(KeyCode.F))
		{
			Screen.SetResolution(1280, 640, true);
		}
	}
}
