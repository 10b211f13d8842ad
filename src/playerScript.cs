/*
 * Mirrors cubeRED_OnHand onto the active state of cubeRED every frame, so setting the flag shows
 * or hides it.
 */
using System;
using UnityEngine;
[Serializable]
public class playerScript : MonoBehaviour
{
	public GameObject cubeRED;

	public bool cubeRED_OnHand;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (cubeRED_OnHand)
		{
			cubeRED.SetActive(true);
		}
		else
		{
			cubeRED.SetActive(false);
		}
	}
}
