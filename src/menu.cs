/*
 * Runs the in-game pause menu. Start records the scene index, applies the saved volume and
 * language, hides the settings panels and caches every AudioSource found at that moment. Each
 * frame Escape can toggle menu_On, and Update then shows the menu canvas in the saved language,
 * sets timeScale to 0 or 1, and shows one of three settings sub-panels chosen by setting_buttons.
 * The other public methods are button handlers that flip the flags Update applies.
 */
using System;
using UnityEngine;
[Serializable]
public class menu : MonoBehaviour
{
    /// <summary>
    /// Update derives the canvas visibility and Time.timeScale from this every frame; Escape and
    /// MenuOn toggle it, Resume_Game clears it.
    /// </summary>
    public bool menu_On;

    public GameObject Canvas_InGame_Menu;

    public bool settings_ON;

    public int _loaded_level_ID;

    public GameObject RUS_settings_Prefab;

    public GameObject ENG_settings_Prefab;

    /// <summary>
    /// Picks the visible settings sub-panel: 1 brightness, 2 sound, 3 controls, any other value
    /// none.
    /// </summary>
    public int setting_buttons;

    public GameObject brightness_RUS_pref;

    public GameObject brightness_ENG_pref;

    public GameObject Sound_RUS_pref;

    public GameObject Sound_ENG_pref;

    public GameObject Control_RUS_pref;

    public GameObject Control_ENG_pref;

    public GameObject RUS_menu;

    public GameObject ENG_menu;

    /// <summary>
    /// Filled once in Start; sources created later are never paused, and destroyed ones compare
    /// equal to null and are skipped by the loops.
    /// </summary>
    private AudioSource[] sounds;

    public GameObject save_RUS;

    public GameObject save_ENG;

    public float save_text_lifetime = 3f;

    public virtual void Start()
    {
        if (PlayerPrefs.GetString("Selected_Language") == "Russian")
        {
            save_RUS.SetActive(true);
        }
        else
        {
            save_ENG.SetActive(true);
        }
        // Both are scheduled for destruction, so the unused language's object goes too; after
        // save_text_lifetime seconds neither remains.
        UnityEngine.Object.Destroy(save_RUS, save_text_lifetime);
        UnityEngine.Object.Destroy(save_ENG, save_text_lifetime);
        // Stores the running scene's build index; the PlayerPrefs.Save at the end of Start writes
        // it out.
        PlayerPrefs.SetInt("loaded_level_ID", Application.loadedLevel);
        // With no saved "sound_vol" key the level plays at full volume, the engine's own default.
        AudioListener.volume = PlayerPrefs.GetFloat("sound_vol", 1f);
        // Start sets the menu language once; Update re-applies it every frame while the menu is
        // open.
        if (PlayerPrefs.GetString("Selected_Language") == "Russian")
        {
            RUS_menu.SetActive(true);
            ENG_menu.SetActive(false);
        }
        else
        {
            RUS_menu.SetActive(false);
            ENG_menu.SetActive(true);
        }
        RUS_settings_Prefab.SetActive(false);
        ENG_settings_Prefab.SetActive(false);
        // Keeps the screen awake during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // FindObjectsOfType returns only active objects, so sources on inactive objects are left
        // out.
        sounds = (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource));
        PlayerPrefs.Save();
    }

    public virtual void Update()
    {
        // Whichever way it toggles, Escape also closes both settings panels and saves prefs.
        if (Input.GetKeyDown("escape"))
        {
            if (!menu_On)
            {
                menu_On = true;
                for (int i = 0; i < sounds.Length; i++)
                {
                    if (sounds[i] != null)
                    {
                        sounds[i].Pause();
                    }
                }
            }
            else
            {
                menu_On = false;
                for (int j = 0; j < sounds.Length; j++)
                {
                    if (sounds[j] != null)
                    {
                        sounds[j].UnPause();
                    }
                }
            }
            PlayerPrefs.Save();
            RUS_settings_Prefab.SetActive(false);
            ENG_settings_Prefab.SetActive(false);
        }
        // Runs every frame, so any timeScale change made elsewhere is overwritten on this menu's
        // next Update.
        if (menu_On)
        {
            Canvas_InGame_Menu.SetActive(true);
            if (PlayerPrefs.GetString("Selected_Language") == "Russian")
            {
                RUS_menu.SetActive(true);
                ENG_menu.SetActive(false);
            }
            else
            {
                ENG_menu.SetActive(true);
                RUS_menu.SetActive(false);
            }
            // Time.deltaTime is 0 and Invoke timers wait, but Update still runs, so Escape still
            // works.
            Time.timeScale = 0f;
        }
        else
        {
            Canvas_InGame_Menu.SetActive(false);
            Time.timeScale = 1f;
        }
        // Only the current language's sub-panels are switched; the other language's keep whatever
        // state they had.
        if (setting_buttons == 1)
        {
            if (PlayerPrefs.GetString("Selected_Language") == "Russian")
            {
                brightness_RUS_pref.SetActive(true);
            }
            else
            {
                brightness_ENG_pref.SetActive(true);
            }
        }
        else
        {
            if (PlayerPrefs.GetString("Selected_Language") == "Russian")
            {
                brightness_RUS_pref.SetActive(false);
            }
            else
            {
                brightness_ENG_pref.SetActive(false);
            }
        }
        if (setting_buttons == 2)
        {
            if (PlayerPrefs.GetString("Selected_Language") == "Russian")
            {
                Sound_RUS_pref.SetActive(true);
            }
            else
            {
                Sound_ENG_pref.SetActive(true);
            }
        }
        else
        {
            if (PlayerPrefs.GetString("Selected_Language") == "Russian")
            {
                Sound_RUS_pref.SetActive(false);
            }
            else
            {
                Sound_ENG_pref.SetActive(false);
            }
        }
        if (setting_buttons == 3)
        {
            if (PlayerPrefs.GetString("Selected_Language") == "Russian")
            {
                Control_RUS_pref.SetActive(true);
            }
            else
            {
                Control_ENG_pref.SetActive(true);
            }
        }
        else
        {
            if (PlayerPrefs.GetString("Selected_Language") == "Russian")
            {
                Control_RUS_pref.SetActive(false);
            }
            else
            {
                Control_ENG_pref.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Toggles menu_On only; unlike Escape it neither pauses sounds nor closes the settings panels,
    /// though Update still sets timeScale.
    /// </summary>
    public virtual void MenuOn()
    {
        if (!menu_On)
        {
            menu_On = true;
        }
        else
        {
            menu_On = false;
        }
    }

    public virtual void Restart_Level()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public virtual void Main_Menu()
    {
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Any language other than exactly "Russian" toggles the English panel, as Start shows the
    /// English menu then.
    /// </summary>
    public virtual void Settings()
    {
        if (PlayerPrefs.GetString("Selected_Language") == "Russian")
        {
            if (RUS_settings_Prefab.activeSelf)
            {
                RUS_settings_Prefab.SetActive(false);
            }
            else
            {
                RUS_settings_Prefab.SetActive(true);
            }
        }
        else
        {
            if (ENG_settings_Prefab.activeSelf)
            {
                ENG_settings_Prefab.SetActive(false);
            }
            else
            {
                ENG_settings_Prefab.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Pressing the same button twice closes its panel; pressing another switches straight to that
    /// one, e.g. 1 then 2 shows sound.
    /// </summary>
    public virtual void Brightness_InGAme()
    {
        if (setting_buttons == 1)
        {
            setting_buttons = 0;
        }
        else
        {
            setting_buttons = 1;
        }
    }

    public virtual void Sound_InGAme()
    {
        if (setting_buttons == 2)
        {
            setting_buttons = 0;
        }
        else
        {
            setting_buttons = 2;
        }
    }

    public virtual void Control_InGAme()
    {
        if (setting_buttons == 3)
        {
            setting_buttons = 0;
        }
        else
        {
            setting_buttons = 3;
        }
    }

    /// <summary>
    /// Acts like closing the menu with Escape, but sets menu_On false unconditionally, so calling
    /// it with the menu closed still unpauses every cached source.
    /// </summary>
    public virtual void Resume_Game()
    {
        menu_On = false;
        PlayerPrefs.Save();
        RUS_settings_Prefab.SetActive(false);
        ENG_settings_Prefab.SetActive(false);
        for (int i = 0; i < sounds.Length; i++)
        {
            if (sounds[i] != null)
            {
                sounds[i].UnPause();
            }
            // Logs once per cached source, since it sits inside the loop.
            Debug.Log("ПАУЗА ЗВУКА ВЫКЛЮЧЕНА");
        }
    }
}
