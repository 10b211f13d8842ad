/*
 * After time_houses_On seconds activates houses and moves them forward at _speed units per second;
 * houses are destroyed 102 s after Start whether or not they were shown.
 */
using System;
using UnityEngine;
[Serializable]
public class moveHouses : UnityEngine.MonoBehaviour
{
	public GameObject houses;

	public float _speed;

	public float time_houses_On;

	public float destroyAfter;

	public bool housesOn;

	public moveHouses()
	{
		_speed = 2f;
		time_houses_On = 90f;
		destroyAfter = 102f;
	}

	public virtual void Start()
	{
		Invoke("Houses_On", time_houses_On);
		UnityEngine.Object.Destroy(houses, destroyAfter);
	}

	public virtual void Update()
	{
		if (housesOn)
		{
			// Needed because houses is destroyed at 102 s while housesOn stays true.
			if (houses != null)
			{
				houses.transform.Translate(Vector3.forward * Time.deltaTime * _speed);
			}
		}
	}

	public virtual void Houses_On()
	{
		houses.SetActive(true);
		housesOn = true;
	}
}
