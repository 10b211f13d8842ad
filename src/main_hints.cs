/*
 * Walks the player through a chain of three hints. Each call closes the current hint and, for the
 * first two, opens the next one with its text in the stored language. Any Selected_Language other
 * than Russian gets the English text.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class main_hints : MonoBehaviour
{
	public GameObject main_hint_1;
	public GameObject main_hint_2;
	public GameObject main_hint_2_RUS_text;
	public GameObject main_hint_2_ENG_text;
	public GameObject main_hint_3;
	public GameObject main_hint_3_RUS_text;
	public GameObject main_hint_3_ENG_text;

	public virtual void Main_Hint_1()
	{
		main_hint_1.SetActive(false);
		main_hint_2.SetActive(true);
		if(PlayerPrefs.GetString("Selected_Language") == "Russian")
			main_hint_2_RUS_text.SetActive(true);
		else
			main_hint_2_ENG_text.SetActive(true);
	}

	public virtual void Main_Hint_2()
	{
		main_hint_2.SetActive(false);
		main_hint_3.SetActive(true);
		if(PlayerPrefs.GetString("Selected_Language") == "Russian")
			main_hint_3_RUS_text.SetActive(true);
		else
			main_hint_3_ENG_text.SetActive(true);
	}

	public virtual void Main_Hint_3()
	{
		main_hint_3.SetActive(false);
	}
}
