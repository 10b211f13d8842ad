/*
 * Builds level 0's start menu as plain objects: a canvas GameObject holding start_MENU,
 * START_MESSAGE and an AudioSource, plus hidden panels and toggles assigned to the scripts'
 * fields. Every panel is made through Panel, which hides it and records it in panels so the caller
 * can report which are active. The constructor only wires fields; any Start method of the scripts
 * runs at the first Host frame, after all of them are set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level 0, the start menu, as its scene holds it: the objects that start_MENU, START_MESSAGE and
/// start_background need, with the real classes and their fields wired. The panels start hidden;
/// the scripts show them.
/// </summary>
public class StartMenuLevel
{
	public readonly GameObject canvas = new GameObject("MENU");
	public readonly start_MENU menu;
	public readonly START_MESSAGE message;
	public readonly List<GameObject> panels = new List<GameObject>();

	public StartMenuLevel()
	{
		menu = canvas.AddComponent<start_MENU>();
		message = canvas.AddComponent<START_MESSAGE>();
		menu.RUS_start_menu = Panel("RUS_start_menu");
		menu.ENG_start_menu = Panel("ENG_start_menu");
		menu.RUS_settings_Prefab = Panel("RUS_settings_Prefab");
		menu.ENG_settings_Prefab = Panel("ENG_settings_Prefab");
		menu.brightness_RUS_pref = Panel("brightness_RUS_pref");
		menu.brightness_ENG_pref = Panel("brightness_ENG_pref");
		menu.Sound_RUS_pref = Panel("Sound_RUS_pref");
		menu.Sound_ENG_pref = Panel("Sound_ENG_pref");
		menu.dif_level_RUS_pref = Panel("dif_level_RUS_pref");
		menu.dif_level_ENG_pref = Panel("dif_level_ENG_pref");
		menu.dif_easy_RUS_toggle = new GameObject("dif_easy_RUS_toggle").AddComponent<Toggle>();
		menu.dif_hard_RUS_toggle = new GameObject("dif_hard_RUS_toggle").AddComponent<Toggle>();
		menu.dif_easy_ENG_toggle = new GameObject("dif_easy_ENG_toggle").AddComponent<Toggle>();
		menu.dif_hard_ENG_toggle = new GameObject("dif_hard_ENG_toggle").AddComponent<Toggle>();
		menu.sound_MENU_button = canvas.AddComponent<AudioSource>();
		// Both scripts get the same two panels, so either can show or hide the object the other
		// uses.
		menu.START_MESSAGE_RUS = message.START_MESSAGE_RUS = Panel("START_MESSAGE_RUS");
		menu.START_MESSAGE_ENG = message.START_MESSAGE_ENG = Panel("START_MESSAGE_ENG");
		menu.Start_background_RUS = Background("RUS");
		menu.Start_background_ENG = Background("ENG");
	}

	GameObject Panel(string name)
	{
		GameObject panel = new GameObject(name);
		// The panel is hidden before any component is added, so a script added later, such as
		// start_background, is not awoken until the panel is shown.
		panel.SetActive(false);
		panels.Add(panel);
		return panel;
	}

	/// <summary>A red backdrop with black text, each fading to transparent.</summary>
	GameObject Background(string language)
	{
		GameObject backdrop = Panel("Start_background_" + language);
		start_background fade = backdrop.AddComponent<start_background>();
		fade.Start_background = backdrop.AddComponent<Image>();
		fade.Start_Text = new GameObject("Start_Text_" + language).AddComponent<Text>();
		// With the backdrop as parent, the text is hidden and destroyed along with it.
		fade.Start_Text.transform.parent = backdrop.transform;
		fade.Color_RED = Color.red;
		// Each colour pair differs only in alpha, so a blend changes opacity, not hue: halfway
		// from Color_RED to Color_0 is (1, 0, 0, 0.5).
		fade.Color_0 = new Color(1f, 0f, 0f, 0f);
		fade.Color_Black = Color.black;
		fade.Color_Black_0 = new Color(0f, 0f, 0f, 0f);
		return backdrop;
	}
}
