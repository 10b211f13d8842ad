/*
 * Button handlers for the start message: PLAY restores normal time speed and hides both language
 * versions, while GP and ME open web pages in the browser.
 */
using System;
using UnityEngine;
[Serializable]
public class START_MESSAGE : UnityEngine.MonoBehaviour
{
	public GameObject START_MESSAGE_RUS;

	public GameObject START_MESSAGE_ENG;

	public virtual void GP()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Teldania.CubiumDreams");
	}

	public virtual void PLAY()
	{
		Time.timeScale = 1f;
		START_MESSAGE_RUS.SetActive(false);
		START_MESSAGE_ENG.SetActive(false);
	}

	public virtual void ME()
	{
		Application.OpenURL("http://homepage.example/#!main/mainPage");
	}
}
