/*
 * Shows subtitles on a schedule: Start activates the phrase container for the saved language and
 * schedules Part_0 to Part_5 at start_time[0] to start_time[5] seconds, and each Part activates
 * the matching entry of RUS_phrases or ENG_phrases.
 */
using System;
using UnityEngine;
[Serializable]
public class phrases_s1 : UnityEngine.MonoBehaviour
{
	public GameObject RUS_phrases_pref;

	public GameObject ENG_phrases_pref;

	public GameObject[] RUS_phrases;

	public GameObject[] ENG_phrases;

	/// <summary>
	/// Needs at least six entries, one delay per Part, and so does the phrase array of the language
	/// in use; with fewer, Start throws at the first missing index and the later Parts are never
	/// scheduled.
	/// </summary>
	public float[] start_time;

	public virtual void Start()
	{
		if (PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
			RUS_phrases_pref.SetActive(true);
			ENG_phrases_pref.SetActive(false);
		}
		// Only an exact "Russian" or "English" changes the containers; any other or missing value
		// leaves both as the scene set them, while the Part methods fall back to English.
		if (PlayerPrefs.GetString("Selected_Language") == "English")
		{
			RUS_phrases_pref.SetActive(false);
			ENG_phrases_pref.SetActive(true);
		}
		Invoke("Part_0", start_time[0]);
		Invoke("Part_1", start_time[1]);
		Invoke("Part_2", start_time[2]);
		Invoke("Part_3", start_time[3]);
		Invoke("Part_4", start_time[4]);
		Invoke("Part_5", start_time[5]);
	}

	public virtual void Update()
	{
	}

	public virtual void Part_0()
	{
		if (PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
			RUS_phrases[0].SetActive(true);
		}
		else
		{
			ENG_phrases[0].SetActive(true);
		}
	}

	public virtual void Part_1()
	{
		if (PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
			RUS_phrases[1].SetActive(true);
		}
		else
		{
			ENG_phrases[1].SetActive(true);
		}
	}

	public virtual void Part_2()
	{
		if (PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
			RUS_phrases[2].SetActive(true);
		}
		else
		{
			ENG_phrases[2].SetActive(true);
		}
	}

	public virtual void Part_3()
	{
		if (PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
			RUS_phrases[3].SetActive(true);
		}
		else
		{
			ENG_phrases[3].SetActive(true);
		}
	}

	public virtual void Part_4()
	{
		if (PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
			RUS_phrases[4].SetActive(true);
		}
		else
		{
			ENG_phrases[4].SetActive(true);
		}
	}

	public virtual void Part_5()
	{
		if (PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
			RUS_phrases[5].SetActive(true);
		}
		else
		{
			ENG_phrases[5].SetActive(true);
		}
	}
}
