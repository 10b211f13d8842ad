/*
 * Shows an average frame rate in this object's Text every updateInterval seconds of real time,
 * then clears the running sums.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class FPS_counter : MonoBehaviour
{
	public float updateInterval;

	private float accum;

	private int frames;

	private float timeleft;

	public FPS_counter()
	{
		updateInterval = 0.5f;
	}

	public virtual void Start()
	{
		timeleft = updateInterval;
	}

	public virtual void Update()
	{
		timeleft -= Time.unscaledDeltaTime;
		// Scaling by timeScale makes the shown rate drop to 0 while paused; at timeScale 1 and 60
		// fps each frame adds 60.
		accum += Time.timeScale / Time.unscaledDeltaTime;
		frames++;
		if (timeleft <= 0)
		{
			((Text)GetComponent(typeof(Text))).text = (accum / frames).ToString("f0");
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
}
