/*
 * Shows a skip button in the saved language only if the S2_is_already_loaded key exists (Beginning
 * sets it), removes both versions after lifetime seconds, and the button loads scene 2.
 */
using System;
using UnityEngine;
[Serializable]
public class skip : UnityEngine.MonoBehaviour
{
	public GameObject SKIP_RUS;

	public GameObject SKIP_ENG;

	public float lifetime;

	public skip()
	{
		lifetime = 10f;
	}

	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("S2_is_already_loaded"))
		{
			if (PlayerPrefs.GetString("Selected_Language") == "Russian")
			{
				SKIP_RUS.SetActive(true);
			}
			else
			{
				SKIP_ENG.SetActive(true);
			}
		}
		UnityEngine.Object.Destroy(SKIP_RUS, lifetime);
		UnityEngine.Object.Destroy(SKIP_ENG, lifetime);
	}

	public virtual void SKIP_BUTTO_ON()
	{
		Application.LoadLevel(2);
	}
}
