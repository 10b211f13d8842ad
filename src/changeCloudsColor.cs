/*
 * Drives a cloud particle system by timers: from 62 s the start colour shifts from colorStart to
 * colorEnd over speedColorChange seconds, at 83 s emission stops, and at 102 s the object is
 * destroyed.
 */
using System;
using UnityEngine;
[Serializable]
public class changeCloudsColor : UnityEngine.MonoBehaviour
{
	public Color colorStart;

	public Color colorEnd;

	public float ColorChangeTimer;

	public float speedColorChange;

	private ParticleSystem cloudsParticles;

	private bool _red;

	private float t;

	public float destroyAfter;

	public changeCloudsColor()
	{
		colorStart = Color.white;
		colorEnd = Color.red;
		ColorChangeTimer = 62f;
		speedColorChange = 20f;
		destroyAfter = 102f;
	}

	public virtual void Start()
	{
		cloudsParticles = (ParticleSystem)GetComponent(typeof(ParticleSystem));
		Invoke("RED", ColorChangeTimer);
		Invoke("CloudStop", 83f);
		UnityEngine.Object.Destroy(gameObject, destroyAfter);
	}

	public virtual void Update()
	{
		if (_red)
		{
			// startColor applies only to newly emitted particles; Lerp clamps t, so after 20 s the
			// colour holds at colorEnd.
			cloudsParticles.startColor = Color.Lerp(colorStart, colorEnd, t);
			t += Time.deltaTime / speedColorChange;
		}
	}

	public virtual void RED()
	{
		_red = true;
	}

	public virtual void CloudStop()
	{
		cloudsParticles.Stop();
	}
}
