using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartMenuTests : SceneTest
{
	[Fact]
	public void J1_StartMenuOpening()
	{
		Environment.SetEnvironmentVariable("LANG", "ru_RU.UTF-8");
		StartMenuLevel level = new StartMenuLevel();
		Host.Run(1f);
		Assert.Equal("Russian", PlayerPrefs.GetString("Selected_Language"));
		Assert.Equal(1, PlayerPrefs.GetInt("dif_level"));
		Assert.True(level.menu.dif_hard_RUS_toggle.isOn && level.menu.dif_hard_ENG_toggle.isOn && !level.menu.dif_easy_RUS_toggle.isOn);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(level.menu.START_MESSAGE_RUS.activeSelf && level.menu.Start_background_RUS.activeSelf && level.menu.RUS_start_menu.activeSelf);
		Assert.False(level.menu.START_MESSAGE_ENG.activeSelf || level.menu.Start_background_ENG.activeSelf);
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
		level = new StartMenuLevel();
		Host.Run(1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(level.menu.START_MESSAGE_RUS.activeSelf || level.menu.Start_background_RUS.activeSelf);
	}
}
