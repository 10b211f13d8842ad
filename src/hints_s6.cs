/*
 * After hint_delay seconds, shows the hint panel with Russian or English text, but only at
 * difficulty 0; the button hides the panel.
 */
using UnityEngine;
using System.Collections;

public class hints_s6 : MonoBehaviour {

public GameObject hint_s6;
public GameObject hint_s6_RUS_text;
public GameObject hint_s6_ENG_text;
public float hint_delay = 10f;

	public IEnumerator Start () {

	yield return new WaitForSeconds (hint_delay);

		// A missing dif_level key reads as 0, so the hint also shows then.
		if(PlayerPrefs.GetInt("dif_level") == 0)
		{

		hint_s6.SetActive(true);

		// Any other stored language value falls back to English.
		if(PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
			hint_s6_RUS_text.SetActive(true);
		}else{
			hint_s6_ENG_text.SetActive(true);
			}
		}

	}

	public void Hint_s6_Button()
	{
	hint_s6.SetActive(false);
	}
}
