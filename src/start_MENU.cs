/*
 * Runs the start menu. Start takes the language from the stored preference or, when none is
 * stored, from the system language, then shows the matching menu and sets the difficulty toggles
 * from dif_level. It also keeps the screen awake and, when new_start_apk is missing or 0, pauses
 * time and shows the start message. The settings buttons share one setting_buttons value, which
 * Update reads each frame to show at most one panel. NewGame, LoadSaves and Exit write
 * new_start_apk for the next Start.
 */
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class start_MENU : MonoBehaviour
{
	public GameObject RUS_start_menu;
	public GameObject ENG_start_menu;
	public GameObject RUS_settings_Prefab;
	public GameObject ENG_settings_Prefab;
	public GameObject Start_background_RUS;
	public GameObject Start_background_ENG;
	public int _loaded_level_ID;
	public GameObject brightness_RUS_pref;
	public GameObject brightness_ENG_pref;
	public GameObject Sound_RUS_pref;
	public GameObject Sound_ENG_pref;
	public GameObject dif_level_RUS_pref;
	public GameObject dif_level_ENG_pref;
	public Toggle dif_easy_RUS_toggle;
	public Toggle dif_hard_RUS_toggle;
	public Toggle dif_easy_ENG_toggle;
	public Toggle dif_hard_ENG_toggle;
	public int setting_buttons;
	public AudioSource sound_MENU_button;
	public GameObject START_MESSAGE_RUS;
	public GameObject START_MESSAGE_ENG;
	public virtual void Start()
	{
      // The system language is used only while no language is stored; after that, the value
      // Language() last stored wins.
      if(!PlayerPrefs.HasKey("Selected_Language")){
         if(Application.systemLanguage == SystemLanguage.Russian)
            PlayerPrefs.SetString("Selected_Language" , "Russian");
         else
            PlayerPrefs.SetString("Selected_Language" , "English");
      }

      if(PlayerPrefs.GetString("Selected_Language") == "Russian"){
          RUS_start_menu.SetActive(true);
          ENG_start_menu.SetActive(false);
       }

       if(PlayerPrefs.GetString("Selected_Language") == "English"){
            RUS_start_menu.SetActive(false);
            ENG_start_menu.SetActive(true);
       }
		_loaded_level_ID = PlayerPrefs.GetInt("loaded_level_ID");
		// With no stored dif_level the toggles show hard, matching the 1 that the first-start
		// block below stores.
		if(!PlayerPrefs.HasKey("dif_level")){
            dif_hard_RUS_toggle.isOn = true;
            dif_hard_ENG_toggle.isOn = true;
            dif_easy_RUS_toggle.isOn = false;
            dif_easy_ENG_toggle.isOn = false;
		}else if(PlayerPrefs.GetInt("dif_level") == 1){
            dif_hard_RUS_toggle.isOn = true;
            dif_hard_ENG_toggle.isOn = true;
            dif_easy_RUS_toggle.isOn = false;
            dif_easy_ENG_toggle.isOn = false;
       }else{
            dif_hard_RUS_toggle.isOn = false;
            dif_hard_ENG_toggle.isOn = false;
            dif_easy_RUS_toggle.isOn = true;
            dif_easy_ENG_toggle.isOn = true;
       }
		RUS_settings_Prefab.SetActive(false);
		ENG_settings_Prefab.SetActive(false);
		if(!PlayerPrefs.HasKey("first_start_apk")){
			PlayerPrefs.SetString("first_start_apk" , "first_start_was");
			PlayerPrefs.SetInt("dif_level" , 1);
		}
		// Time scale returns to 1 before the start-message check, which sets it to 0 again when
		// the message is shown.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Time.timeScale = 1;
		PlayerPrefs.Save();
		// new_start_apk is 1 after NewGame or LoadSaves and 0 after Exit. The message therefore
		// shows on the first launch and after each Exit, but not when the scene is reloaded
		// without exiting.
		if(!PlayerPrefs.HasKey("new_start_apk") || PlayerPrefs.GetInt ("new_start_apk") == 0){
			Time.timeScale = 0;
			if(PlayerPrefs.GetString("Selected_Language") == "Russian"){
				START_MESSAGE_RUS.SetActive(true);
				Start_background_RUS.SetActive(true);
			}else{
				START_MESSAGE_ENG.SetActive(true);
				Start_background_ENG.SetActive(true);
			}
		}
	}

	public virtual void Update()
	{
       // Values 1, 2 and 3 select the brightness, sound and difficulty panels, and any other value
       // hides all three. Only the current language's panels are switched: for example, 2 in
       // Russian shows Sound_RUS_pref and hides the Russian brightness and difficulty panels.
       if(setting_buttons == 1)
          if(PlayerPrefs.GetString ("Selected_Language") == "Russian")
             brightness_RUS_pref.SetActive(true);
          else
             brightness_ENG_pref.SetActive(true);
       else
          if(PlayerPrefs.GetString ("Selected_Language") == "Russian")
             brightness_RUS_pref.SetActive(false);
          else
             brightness_ENG_pref.SetActive(false);
       if(setting_buttons == 2)
          if(PlayerPrefs.GetString ("Selected_Language") == "Russian")
             Sound_RUS_pref.SetActive(true);
          else
             Sound_ENG_pref.SetActive(true);
       else
          if(PlayerPrefs.GetString ("Selected_Language") == "Russian")
             Sound_RUS_pref.SetActive(false);
          else
             Sound_ENG_pref.SetActive(false);
       if(setting_buttons == 3)
          if(PlayerPrefs.GetString ("Selected_Language") == "Russian")
             dif_level_RUS_pref.SetActive(true);
          else
             dif_level_ENG_pref.SetActive(true);
       else
          if(PlayerPrefs.GetString ("Selected_Language") == "Russian")
             dif_level_RUS_pref.SetActive(false);
          else
             dif_level_ENG_pref.SetActive(false);
    }

	public virtual void NewGame()
	{
		sound_MENU_button.Play();
		PlayerPrefs.SetInt("new_start_apk" , 1);
		Application.LoadLevel(1);
	}

	public virtual void LoadSaves()
	{
		sound_MENU_button.Play();
		PlayerPrefs.SetInt("new_start_apk" , 1);
		// With no saved level key, the button only plays its sound and sets new_start_apk.
		if(PlayerPrefs.HasKey("loaded_level_ID"))
			Application.LoadLevel(_loaded_level_ID);
	}

	public virtual void Settings()
	{
		if(PlayerPrefs.GetString ("Selected_Language") == "Russian"){
			if(RUS_settings_Prefab.activeSelf){
				RUS_settings_Prefab.SetActive(false);
			}else{
				RUS_settings_Prefab.SetActive(true);
			}
		 }
		if(PlayerPrefs.GetString ("Selected_Language") == "English"){
			if(ENG_settings_Prefab.activeSelf){
				ENG_settings_Prefab.SetActive(false);
			}else{
				ENG_settings_Prefab.SetActive(true);
			}
		 }
		sound_MENU_button.Play();
	}

 	public virtual void Brightness()
	{
		// Pressing the same panel button twice resets setting_buttons to 0 and closes it; pressing
		// another button switches to that panel.
		if(setting_buttons == 1){
			setting_buttons = 0;
		}else{
			setting_buttons = 1;
		}
		sound_MENU_button.Play();
	}

	public virtual void Sound()
	{
		if(setting_buttons == 2){
			setting_buttons = 0;
		}else{
			setting_buttons = 2;
		}
		sound_MENU_button.Play();
	}

	public virtual void Difficulty_level()
	{
		if(setting_buttons == 3){
			setting_buttons = 0;
		}else{
			setting_buttons = 3;
		}
		sound_MENU_button.Play();
	}

	public virtual void Difficulty_level_Easy()
	{
		// A toggle in either language counts, so this stores 0 when any easy toggle is on and 1
		// otherwise; Difficulty_level_Hard mirrors it.
		if(dif_easy_RUS_toggle.isOn || dif_easy_ENG_toggle.isOn){
			PlayerPrefs.SetInt("dif_level" , 0);
		}else{
			PlayerPrefs.SetInt("dif_level" , 1);
		}
	}

	public virtual void Difficulty_level_Hard()
	{
		if(dif_hard_RUS_toggle.isOn || dif_hard_ENG_toggle.isOn){
			PlayerPrefs.SetInt("dif_level" , 1);
		}else{
			PlayerPrefs.SetInt("dif_level" , 0);
		}
	}

	public virtual void Language()
	{
		// Only the two known values switch; any other stored string leaves the language as it is
		// and just plays the sound.
		if(PlayerPrefs.GetString ("Selected_Language") == "Russian"){
			PlayerPrefs.SetString("Selected_Language" , "English");
			ENG_start_menu.SetActive(true);
			RUS_start_menu.SetActive(false);
		}else if(PlayerPrefs.GetString ("Selected_Language") == "English"){
			PlayerPrefs.SetString ("Selected_Language" , "Russian");
			RUS_start_menu.SetActive(true);
			ENG_start_menu.SetActive(false);
		}
		sound_MENU_button.Play();
	}

	public virtual void Exit()
	{
		sound_MENU_button.Play();
		// Storing 0 here makes the next Start show the start message again.
		PlayerPrefs.SetInt("new_start_apk" , 0);
		PlayerPrefs.Save();
		Application.Quit();
	}
}
