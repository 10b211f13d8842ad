/*
 * Exercises the in-game menu. The language in PlayerPrefs picks the English or Russian panels and
 * save notice, and Escape toggles the menu, pausing time and music. The settings tabs show one
 * panel at a time, and Restart_Level and Main_Menu load levels. Saved keys link the steps: the
 * menu stores the loaded level in loaded_level_ID, and after a restart it applies sound_vol to
 * AudioListener.volume.
 */
using UnityEngine;
using Xunit;

public class InGameMenuTests : SceneTest
{
	static menu Menu() => Wire(Add<menu>("menu"));

	[Fact]
	public void J3_InGameMenu()
	{
		// The level loaded here, 3, is what loaded_level_ID is expected to hold.
		Application.LoadLevel(3);
		Host.Frame();
		PlayerPrefs.SetString("Selected_Language", "English");
		menu m = Menu();
		AudioSource music = Add<AudioSource>("music");
		music.Play();
		AudioSource shot = Add<AudioSource>("shot");
		Host.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("loaded_level_ID"));
		Assert.True(m.save_ENG.activeSelf && m.ENG_menu.activeSelf);
		Assert.False(m.save_RUS.activeSelf || m.RUS_menu.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Object.Destroy(shot.gameObject);
		Host.Run(3f);
		Assert.True(Gone(m.save_ENG) && Gone(m.save_RUS));

		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(m.Canvas_InGame_Menu.activeSelf);
		// While paused, timeScale is 0 and the playing music stops. Closing with Escape sets the
		// scale back to 1 and resumes the music.
		Assert.Equal(0f, Time.timeScale);
		Assert.False(music.isPlaying);
		m.Settings();
		Assert.True(m.ENG_settings_Prefab.activeSelf);
		m.Brightness_InGAme();
		Host.Frame();
		Assert.True(m.brightness_ENG_pref.activeSelf);
		m.Control_InGAme();
		Host.Frame();
		Assert.True(m.Control_ENG_pref.activeSelf);
		Assert.False(m.brightness_ENG_pref.activeSelf);
		m.Control_InGAme();
		m.Sound_InGAme();
		Host.Frame();
		Assert.True(m.Sound_ENG_pref.activeSelf);
		Assert.False(m.Control_ENG_pref.activeSelf);
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.False(m.Canvas_InGame_Menu.activeSelf || m.ENG_settings_Prefab.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(music.isPlaying);

		// When the menu is opened with MenuOn rather than Escape, the music keeps playing even
		// though time stops.
		m.MenuOn();
		Host.Frame();
		Assert.True(m.Canvas_InGame_Menu.activeSelf && music.isPlaying);
		Assert.Equal(0f, Time.timeScale);
		m.Resume_Game();
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);

		// sound_vol is set before the restart, and the menu created after it sets
		// AudioListener.volume to 0.3.
		PlayerPrefs.SetFloat("sound_vol", 0.3f);
		m.Restart_Level();
		Host.Frame();
		Assert.True(Gone(m));
		Assert.Equal(3, Application.loadedLevel);
		m = Menu();
		Host.Frame();
		Assert.Equal(0.3f, AudioListener.volume);
		m.Main_Menu();
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void Menu_InRussian()
	{
		// Russian selects the RUS counterparts of the save notice, menu, settings and control
		// panels.
		PlayerPrefs.SetString("Selected_Language", "Russian");
		menu m = Menu();
		Host.Frame();
		Assert.True(m.save_RUS.activeSelf && m.RUS_menu.activeSelf);
		Assert.False(m.save_ENG.activeSelf || m.ENG_menu.activeSelf);
		m.MenuOn();
		m.Settings();
		m.Control_InGAme();
		Host.Frame();
		Assert.True(m.RUS_settings_Prefab.activeSelf && m.Control_RUS_pref.activeSelf);
		Assert.False(m.ENG_settings_Prefab.activeSelf || m.Control_ENG_pref.activeSelf);
	}
}
