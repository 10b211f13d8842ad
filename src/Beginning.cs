/*
 * Plays an intro for 18 seconds, then disables this object's Animator, shows the first hint in the
 * saved language and destroys this component.
 */
using System;
using UnityEngine;
[Serializable]
public class Beginning : MonoBehaviour
{
	public GameObject pictures;

	public bool pictures_On;

	public GameObject main_hint_1;

	public GameObject main_hint_1_RUS_text;

	public GameObject main_hint_1_ENG_text;

	public virtual void Start()
	{
		Invoke("BeginningOff", 18f);
		// Marks this scene as already loaded; skip checks for this key before showing its skip
		// button.
		PlayerPrefs.SetString("S2_is_already_loaded", "Yes");
	}

	public virtual void Update()
	{
		if (pictures_On)
		{
			pictures.SetActive(true);
		}
	}

	public virtual void BeginningOff()
	{
		((Animator)GetComponent(typeof(Animator))).enabled = false;
		main_hint_1.SetActive(true);
		if (PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
			main_hint_1_RUS_text.SetActive(true);
		}
		else
		{
			main_hint_1_ENG_text.SetActive(true);
		}
		UnityEngine.Object.Destroy(this);
	}
}
