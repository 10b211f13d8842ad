using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: builds level 0, the start menu, runs a second of frames and prints what shows, then
/// presses the buttons named on the command line in order, as a UI Button would, by SendMessage,
/// printing the state after each. At its end it saves PlayerPrefs, as Unity's player does on quit.
/// </summary>
public static class Program
{
	static readonly string[] keys = { "Selected_Language", "dif_level", "first_start_apk", "new_start_apk", "loaded_level_ID" };

	public static void Main(string[] buttons)
	{
		StartMenuLevel level = new StartMenuLevel();
		Host.Run(1f);
		Print("after 1 s", level);
		foreach (string button in buttons)
		{
			level.canvas.SendMessage(button);
			Host.Frame();
			Print(button, level);
		}
		PlayerPrefs.Save();
	}

	static void Print(string step, StartMenuLevel level)
	{
		Console.WriteLine("[" + step + "]");
		string shown = string.Join(", ", level.panels.Where(g => g.activeInHierarchy).Select(g => g.name));
		Console.WriteLine("  shows: " + (shown.Length > 0 ? shown : "(nothing)"));
		Console.WriteLine("  time scale: " + Time.timeScale + ", loaded level: " + Application.loadedLevel);
		Console.WriteLine("  prefs: " + string.Join(", ", keys.Where(PlayerPrefs.HasKey)
			.Select(k => k + "=" + (PlayerPrefs.GetString(k) != "" ? PlayerPrefs.GetString(k) : PlayerPrefs.GetInt(k).ToString()))));
		if (Host.openedURL != null)
			Console.WriteLine("  opened: " + Host.openedURL);
		if (Host.quitRequested)
			Console.WriteLine("  quit requested");
	}
}
