/*
 * Builds the start-menu level through StartMenuLevel and drives its canvas with SendMessage. The
 * first test starts from a Russian locale and checks the first-launch defaults: stored language
 * and difficulty, the toggles, paused time and the Russian start screens. It then checks that PLAY
 * resumes time and fades the backdrop, and that a second visit skips the start message. The second
 * test walks every button. The third checks that an unknown stored language leaves the Russian
 * menus.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartMenuTests : SceneTest
{
	[Fact]
	public void J1_StartMenuOpening()
	{
		// Overrides the English locale that the base constructor set.
		Environment.SetEnvironmentVariable("LANG", "ru_RU.UTF-8");
		// The menu level loads after 20 s of play, e.g. back from a level a tester opened.
		Host.Run(20f);
		Application.LoadLevel(0);
		Host.Frame();
		StartMenuLevel level = new StartMenuLevel();
		Host.Run(1f);
		Assert.Equal("Russian", PlayerPrefs.GetString("Selected_Language"));
		Assert.Equal(1, PlayerPrefs.GetInt("dif_level"));
		Assert.True(level.menu.dif_hard_RUS_toggle.isOn && level.menu.dif_hard_ENG_toggle.isOn && !level.menu.dif_easy_RUS_toggle.isOn);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(level.menu.START_MESSAGE_RUS.activeSelf && level.menu.Start_background_RUS.activeSelf && level.menu.RUS_start_menu.activeSelf);
		Assert.False(level.menu.START_MESSAGE_ENG.activeSelf || level.menu.Start_background_ENG.activeSelf);
		// The backdrop starts opaque. After PLAY resumes time, it is near half alpha 5 s later.
		Image backdrop = level.menu.Start_background_RUS.GetComponent<Image>();
		Assert.True(backdrop.color.a > 0.99f);

		level.canvas.SendMessage("PLAY");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(level.menu.START_MESSAGE_RUS.activeSelf);
		Host.Run(5f);
		Assert.InRange(backdrop.color.a, 0.45f, 0.55f);

		level.canvas.SendMessage("NewGame");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Application.LoadLevel(0);
		Host.Frame();
		// Re-entering the menu level in the same run keeps time running and hides the start
		// screens.
		level = new StartMenuLevel();
		Host.Run(1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(level.menu.START_MESSAGE_RUS.activeSelf || level.menu.Start_background_RUS.activeSelf);
	}

	[Fact]
	public void J2_StartMenuButtons()
	{
		StartMenuLevel level = new StartMenuLevel();
		start_MENU m = level.menu;
		Host.Run(1f);
		// Here LoadSaves stays on level 0 but plays the button sound.
		level.canvas.SendMessage("LoadSaves");
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(m.sound_MENU_button.isPlaying);

		// Settings toggles its panel. Each sub-panel replaces the previous one, and a second
		// Difficulty_level closes its panel.
		level.canvas.SendMessage("Settings");
		Assert.True(m.ENG_settings_Prefab.activeSelf);
		level.canvas.SendMessage("Settings");
		Assert.False(m.ENG_settings_Prefab.activeSelf);
		level.canvas.SendMessage("Brightness");
		Host.Frame();
		Assert.True(m.brightness_ENG_pref.activeSelf);
		level.canvas.SendMessage("Sound");
		Host.Frame();
		Assert.True(m.Sound_ENG_pref.activeSelf);
		Assert.False(m.brightness_ENG_pref.activeSelf);
		level.canvas.SendMessage("Difficulty_level");
		Host.Frame();
		Assert.True(m.dif_level_ENG_pref.activeSelf);
		Assert.False(m.Sound_ENG_pref.activeSelf);
		level.canvas.SendMessage("Difficulty_level");
		Host.Frame();
		Assert.False(m.dif_level_ENG_pref.activeSelf);

		// Easy stores 0 from its toggle. Hard keeps 0 until its toggle is on, then stores 1.
		m.dif_easy_ENG_toggle.isOn = true;
		m.dif_hard_ENG_toggle.isOn = m.dif_hard_RUS_toggle.isOn = false;
		level.canvas.SendMessage("Difficulty_level_Easy");
		Assert.Equal(0, PlayerPrefs.GetInt("dif_level"));
		level.canvas.SendMessage("Difficulty_level_Hard");
		Assert.Equal(0, PlayerPrefs.GetInt("dif_level"));
		m.dif_hard_ENG_toggle.isOn = true;
		level.canvas.SendMessage("Difficulty_level_Hard");
		Assert.Equal(1, PlayerPrefs.GetInt("dif_level"));

		// Language flips the stored value between Russian and English and swaps the menus to
		// match.
		level.canvas.SendMessage("Language");
		Assert.Equal("Russian", PlayerPrefs.GetString("Selected_Language"));
		Assert.True(m.RUS_start_menu.activeSelf);
		Assert.False(m.ENG_start_menu.activeSelf);
		level.canvas.SendMessage("Language");
		Assert.True(m.ENG_start_menu.activeSelf);
		Assert.False(m.RUS_start_menu.activeSelf);

		level.canvas.SendMessage("GP");
		Assert.StartsWith("https://play.google.com/", Host.openedURL);
		level.canvas.SendMessage("ME");
		Assert.StartsWith("http://homepage.example/", Host.openedURL);
		Assert.False(Host.quitRequested);
		// Exit requests quit and stores 0 for new_start_apk; quitGame makes the same request.
		level.canvas.SendMessage("Exit");
		Assert.True(Host.quitRequested);
		Assert.Equal(0, PlayerPrefs.GetInt("new_start_apk"));
		Host.quitRequested = false;
		Go("quit").AddComponent<quitGame>().SendMessage("QuitGame");
		Assert.True(Host.quitRequested);

		level.canvas.SendMessage("NewGame");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		// A stored loaded_level_ID of 4 sends LoadSaves to level 4.
		PlayerPrefs.SetInt("loaded_level_ID", 4);
		level = new StartMenuLevel();
		Host.Frame();
		level.canvas.SendMessage("LoadSaves");
		Host.Frame();
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void Menus_FollowTheStoredLanguage()
	{
		Environment.SetEnvironmentVariable("LANG", "ru_RU.UTF-8");
		StartMenuLevel level = new StartMenuLevel();
		Host.Frame();
		level.canvas.SendMessage("Settings");
		level.canvas.SendMessage("Sound");
		Host.Frame();
		Assert.True(level.menu.RUS_settings_Prefab.activeSelf && level.menu.Sound_RUS_pref.activeSelf);
		Assert.False(level.menu.ENG_settings_Prefab.activeSelf || level.menu.Sound_ENG_pref.activeSelf);

		// An unknown stored language is left as is, and the menus shown are the Russian ones.
		PlayerPrefs.SetString("Selected_Language", "German");
		level.canvas.SendMessage("Language");
		level.canvas.SendMessage("Settings");
		Assert.Equal("German", PlayerPrefs.GetString("Selected_Language"));
		Assert.True(level.menu.RUS_start_menu.activeSelf && level.menu.RUS_settings_Prefab.activeSelf);
	}
}
