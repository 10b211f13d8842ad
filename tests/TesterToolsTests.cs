/*
 * Checks the tester canvas, which is kept across level loads. It opens the menu and FPS counter,
 * reads the counter while time runs and while it is stopped, then closes both. It also checks the
 * level buttons and hotkeys and the screen mode keys.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TesterToolsTests : SceneTest
{
	[Fact]
	public void J4_TesterTools()
	{
		GameObject tools = Go("Canvas_for_testers_scripts");
		Object.DontDestroyOnLoad(tools);
		menu_for_testers testers = Wire(tools.AddComponent<menu_for_testers>());
		tools.AddComponent<_LoadLevel>();
		tools.AddComponent<QulitySettings>();
		Text fps = testers.FPS_counter.AddComponent<Text>();
		testers.FPS_counter.AddComponent<FPS_counter>();
		Host.Frame();
		tools.SendMessage("TEST_menu_On");
		tools.SendMessage("Show_FPS");
		Host.Frame();
		Assert.True(testers.Canvas_menu_for_testers.activeSelf && testers.FPS_counter.activeSelf);
		// Frames of 0.04 s give 25 frames a second, and the counter reads 0 while the time scale
		// is 0.
		Host.Run(0.52f, 0.04f);
		Assert.Equal("25", fps.text);
		Time.timeScale = 0f;
		Host.Run(0.52f, 0.04f);
		Assert.Equal("0", fps.text);
		Time.timeScale = 1f;
		Host.Run(0.52f, 0.04f);
		Assert.Equal("25", fps.text);
		tools.SendMessage("Back_to_Game");
		tools.SendMessage("Show_FPS");
		Host.Frame();
		Assert.False(testers.Canvas_menu_for_testers.activeSelf || testers.FPS_counter.activeSelf);

		// LoadLevel_1 to LoadLevel_6 each load their own level, and the keys T to O load levels 0
		// to 4.
		for (int level = 1; level <= 6; level++)
		{
			tools.SendMessage("LoadLevel_" + level);
			Host.Frame();
			Assert.Equal(level, Application.loadedLevel);
		}
		KeyCode[] keys = { KeyCode.T, KeyCode.Y, KeyCode.U, KeyCode.I, KeyCode.O };
		for (int level = 0; level < keys.Length; level++)
		{
			Host.Press(keys[level]);
			Host.Frame();
			Assert.Equal(level, Application.loadedLevel);
		}

		// Escape leaves a windowed screen 640 high, and F switches to fullscreen 1280 wide.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(640, Screen.height);
		Assert.False(Screen.fullScreen);
		Host.Press(KeyCode.F);
		Host.Frame();
		Assert.True(Screen.fullScreen && Screen.width == 1280);
	}
}
