/*
 * Covers the house level's opening: timed subtitles in the selected language, a skip button shown
 * only on a repeat visit, the starting look-at, the hint chain, and hints that appear only at the
 * easiest difficulty. Settings reach the scripts through PlayerPrefs keys set before the scene
 * runs, Selected_Language and dif_level. The first visit writes S2_is_already_loaded, and a skip
 * object created after that shows its button. Hint scripts are driven with SendMessage, using
 * their method names.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class HouseTests : SceneTest
{
	[Fact]
	public void J7_SubtitlesAndSkip()
	{
		// With English chosen before any script starts, the English subtitle parent is expected on
		// and the Russian one, switched on below, off.
		PlayerPrefs.SetString("Selected_Language", "English");
		skip firstVisit = Wire(Add<skip>("skip"));
		Wire(Add<Beginning>("Beginning")).gameObject.AddComponent<Animator>();
		phrases_s1 phrases = Wire(Add<phrases_s1>("phrases_s1"));
		phrases.RUS_phrases_pref.SetActive(true);
		// The six phrases start at 1, 3, 5, 7, 9 and 11 s. Each English phrase gets a Text and a
		// phrase fader between color_0 (fully transparent) and color_1 (white).
		phrases.RUS_phrases = new GameObject[6];
		phrases.ENG_phrases = new GameObject[6];
		phrases.start_time = new[] { 1f, 3f, 5f, 7f, 9f, 11f };
		for (int i = 0; i < 6; i++)
		{
			phrases.RUS_phrases[i] = Go("RUS_phrase_" + i, false);
			phrases.RUS_phrases[i].transform.parent = phrases.RUS_phrases_pref.transform;
			phrases.ENG_phrases[i] = Go("ENG_phrase_" + i, false);
			phrases.ENG_phrases[i].transform.parent = phrases.ENG_phrases_pref.transform;
			phrases.ENG_phrases[i].AddComponent<Text>();
			phrase line = phrases.ENG_phrases[i].AddComponent<phrase>();
			line.color_1 = Color.white;
			line.color_0 = new Color(1f, 1f, 1f, 0f);
		}
		Host.Frame();
		Assert.True(phrases.ENG_phrases_pref.activeSelf);
		Assert.False(phrases.RUS_phrases_pref.activeSelf || firstVisit.SKIP_ENG.activeSelf || firstVisit.SKIP_RUS.activeSelf);
		// The first skip shows no button, and the key is "Yes" after that first frame, so the skip
		// added afterwards shows SKIP_ENG.
		Assert.Equal("Yes", PlayerPrefs.GetString("S2_is_already_loaded"));
		skip laterVisit = Wire(Add<skip>("skip"));
		Host.Frame();
		Assert.True(laterVisit.SKIP_ENG.activeSelf);

		// Traces the first English phrase, which appears at 1 s. Its alpha is about 0.5 at 3 s and
		// above 0.99 at 6 s, back near 0.5 at 8 s, and the phrase is destroyed by 10.1 s.
		Host.Run(1f);
		Text first = phrases.ENG_phrases[0].GetComponent<Text>();
		Assert.True(phrases.ENG_phrases[0].activeInHierarchy);
		Assert.False(phrases.ENG_phrases[1].activeSelf || phrases.RUS_phrases[0].activeSelf);
		Host.Run(2f);
		Assert.InRange(first.color.a, 0.4f, 0.6f);
		Assert.True(phrases.ENG_phrases[1].activeSelf);
		Host.Run(3f);
		Assert.True(first.color.a > 0.99f);
		Host.Run(2f);
		Assert.InRange(first.color.a, 0.4f, 0.6f);
		Host.Run(2.1f);
		Assert.True(Gone(first));
		// By about 13 s the last phrase is shown and both skip buttons are destroyed, yet
		// SKIP_BUTTO_ON still loads level 2.
		Host.Run(3f);
		Assert.True(phrases.ENG_phrases[5].activeSelf);
		Assert.True(Gone(firstVisit.SKIP_ENG) && Gone(laterVisit.SKIP_ENG));
		laterVisit.SKIP_BUTTO_ON();
		Host.Frame();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void J8_HouseStartAndHints()
	{
		// Hints show at dif_level 0 and not at 1, as the last test checks.
		PlayerPrefs.SetInt("dif_level", 0);
		Player(Vector3.zero);
		GameObject startPoint = Go("start_lookAt_point");
		startPoint.transform.position = new Vector3(5f, 0f, 0f);
		cam.gameObject.AddComponent<start_LookAT>();
		Beginning house = Wire(Add<Beginning>("Beginning"));
		Animator intro = house.gameObject.AddComponent<Animator>();
		main_hints chain = Add<main_hints>("GENERAL_SCRIPTS");
		// Both scripts get the same main_hint_1 object.
		chain.main_hint_1 = house.main_hint_1;
		Wire(chain);
		hints_s4 fog = Wire(chain.gameObject.AddComponent<hints_s4>());
		hints_s5 light = Wire(chain.gameObject.AddComponent<hints_s5>());
		hints_s6 portal = Wire(chain.gameObject.AddComponent<hints_s6>());
		hint_s3_Button door = Add<hint_s3_Button>("hint_s3");
		door.s = door.gameObject;
		FirstPersonController control = player.GetComponent<FirstPersonController>();

		// The controller is off for the first second and back on by 2.1 s. By then the camera
		// faces start_lookAt_point at x = 5, which is Vector3.right from the origin, and
		// start_LookAT has removed itself.
		Host.Run(1f);
		Assert.False(control.enabled);
		Host.Run(1.1f);
		Assert.True(control.enabled);
		Assert.True(Vector3.Distance(cam.transform.forward, Vector3.right) < 0.05f);
		Assert.True(cam.GetComponent<start_LookAT>() == null);
		chain.SendMessage("Hint_1_s5_ON");
		Assert.True(light.hint_1_s5.activeSelf && light.hint_1_s5_ENG_text.activeSelf);
		chain.SendMessage("Hint_1_s5_Button");
		Assert.False(light.hint_1_s5.activeSelf);
		// The s4 fog hint appears by about 5.1 s while the s6 hint waits; the s6 hint is up by
		// about 10.1 s.
		Host.Run(3f);
		Assert.True(fog.hint_1_s4.activeSelf && fog.hint_1_s4_ENG_text.activeSelf);
		Assert.False(portal.hint_s6.activeSelf);
		chain.SendMessage("Hint_1_s4_Button");
		Assert.False(fog.hint_1_s4.activeSelf);
		Host.Run(5f);
		Assert.True(portal.hint_s6.activeSelf && portal.hint_s6_ENG_text.activeSelf);
		chain.SendMessage("Hint_s6_Button");
		Assert.False(portal.hint_s6.activeSelf);
		door.SendMessage("Hint_s3_Button");
		Assert.False(door.gameObject.activeSelf);

		// main_hint_1 stays off until the intro ends. By about 19.1 s the intro Animator is off,
		// the hint shows in English, and Beginning has removed itself.
		Assert.False(house.main_hint_1.activeSelf);
		Host.Run(9f);
		Assert.False(intro.enabled);
		Assert.True(house.main_hint_1.activeSelf && house.main_hint_1_ENG_text.activeSelf);
		Assert.True(house.GetComponent<Beginning>() == null);
		Assert.True(PlayerPrefs.HasKey("S2_is_already_loaded"));
		// Each Main_Hint call hides its hint and shows the next one, ending with main_hint_3
		// hidden.
		chain.SendMessage("Main_Hint_1");
		Assert.False(chain.main_hint_1.activeSelf);
		Assert.True(chain.main_hint_2.activeSelf && chain.main_hint_2_ENG_text.activeSelf);
		chain.SendMessage("Main_Hint_2");
		Assert.False(chain.main_hint_2.activeSelf);
		Assert.True(chain.main_hint_3.activeSelf && chain.main_hint_3_ENG_text.activeSelf);
		chain.SendMessage("Main_Hint_3");
		Assert.False(chain.main_hint_3.activeSelf);
	}

	[Fact]
	public void Hints_OnlyOnEasy_InTheLanguage()
	{
		PlayerPrefs.SetInt("dif_level", 1);
		GameObject scripts = Go("GENERAL_SCRIPTS");
		hints_s4 fog = Wire(scripts.AddComponent<hints_s4>());
		hints_s5 light = Wire(scripts.AddComponent<hints_s5>());
		hints_s6 portal = Wire(scripts.AddComponent<hints_s6>());
		// With dif_level 1 and 10.1 s passed, neither the timed hints nor the sent ones appear.
		Host.Run(10.1f);
		scripts.SendMessage("Hint_2_s4_ON");
		scripts.SendMessage("Hint_2_s5_ON");
		Assert.False(fog.hint_1_s4.activeSelf || fog.hint_2_s4.activeSelf || light.hint_2_s5.activeSelf || portal.hint_s6.activeSelf);

		// The new difficulty and language are expected to apply to the very next sends, with the
		// same script instances.
		PlayerPrefs.SetInt("dif_level", 0);
		PlayerPrefs.SetString("Selected_Language", "Russian");
		scripts.SendMessage("Hint_2_s4_ON");
		scripts.SendMessage("Hint_2_s5_ON");
		Assert.True(fog.hint_2_s4_RUS_text.activeSelf && light.hint_2_s5_RUS_text.activeSelf);
		Assert.False(fog.hint_2_s4_ENG_text.activeSelf || light.hint_2_s5_ENG_text.activeSelf);
	}
}
