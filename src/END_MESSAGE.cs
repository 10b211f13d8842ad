/*
 * End-screen button handlers that open external web pages, or unfreeze time and load scene 0.
 */
using UnityEngine;

public class END_MESSAGE : MonoBehaviour {

	public void GP_END () {
	
	Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");

	}

	public void MAIN_MENU_END () {
	
	// Undo the zero time scale that is set when the end message appears.
	Time.timeScale = 1;
	Application.LoadLevel(0);
	
	}
	
	public void ME_END () {
	
	Application.OpenURL("http://studio.example/#!main/mainPage");

	}
}
