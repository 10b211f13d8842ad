/*
 * Walks the fog room: the red cube is picked up at its first place and set down at the second to
 * open the window. Entering the window trigger then turns the camera to the sun and loads level 5.
 * The two place scripts share the on-hand cube, the too-far texts and the CUBE_OFF sound object,
 * wired by hand, so taking the cube at place 1 shows it as held for place 2.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class FogRoomTests : SceneTest
{
	[Fact]
	public void J11_FogRoomCubeAndExit()
	{
		Player(Vector3.zero);
		cam.gameObject.AddComponent<player_fogRoom>();
		hints_s4 hints = Wire(Add<hints_s4>("GENERAL_SCRIPTS"));
		GameObject window = Box("trig_of_window", new Vector3(0f, 0f, 10f), true);
		window.SetActive(false);
		GameObject sun = Go("sun");
		sun.transform.position = new Vector3(0f, 20f, 20f);
		window.AddComponent<trig_of_window>()._sun = sun;
		GameObject place2 = Box("CubeRED_PLACE_2", new Vector3(0f, 0f, 6f));
		CubeRED_FOG_place_2 second = place2.AddComponent<CubeRED_FOG_place_2>();
		second.trig_of_window = window;
		Wire(second).sound_CUBE_OFF_point.SetActive(true);
		GameObject place1 = Box("CubeRED_PLACE_1", new Vector3(0f, 0f, 1f));
		CubeRED_FOG_place_1 first = place1.AddComponent<CubeRED_FOG_place_1>();
		first.CubeRED_1 = Go("CubeRED_1");
		first.cubeRED_OnHAND = second.cubeRED_OnHAND;
		first.TextTooFar_RUS = second.TextTooFar_RUS;
		first.TextTooFar_ENG = second.TextTooFar_ENG;
		first.aliens = Go("aliens", false);
		first.sound_cube_1 = place1.AddComponent<AudioSource>();
		first.sound_CUBE_OFF_point = second.sound_CUBE_OFF_point.AddComponent<AudioSource>();
		first.GENERAL_SCRIPTS = hints.gameObject;
		Host.Frame();

		// The player is at the origin and place 1 at z = 1, close enough for the pick-up. The
		// pick-up also sets off the aliens and the second fog hint, and the frame after it
		// destroys place 1.
		Tap(place1);
		Assert.True(second._cubeRED_OnHand && second.cubeRED_OnHAND.activeSelf && first.aliens.activeSelf && hints.hint_2_s4.activeSelf);
		Assert.False(first.CubeRED_1.activeSelf);
		Host.Frame();
		Assert.True(Gone(place1));
		Assert.True(second.Particles_cubRED_place_2.activeSelf);

		// Place 2 is 6 units away, so the tap only shows the too-far text, which is gone after 2.1
		// s.
		Tap(place2);
		Assert.True(second.TextTooFar_ENG.activeSelf);
		Assert.False(second.CubeRED_2.activeSelf);
		Host.Run(2.1f);
		Assert.False(second.TextTooFar_ENG.activeSelf);

		// From z = 5, one unit from place 2, the cube is set down: the window trigger turns on and
		// the held-cube state clears.
		player.transform.position = new Vector3(0f, 0f, 5f);
		Tap(place2);
		Assert.True(second.CubeRED_2.activeSelf && second.windowOpen && window.activeSelf && second.sound_cube_2.isPlaying && second.sound_SUN.activeSelf);
		Assert.False(second._cubeRED_OnHand || second.cubeRED_OnHAND.activeSelf || second.sound_CUBE_OFF_point.activeSelf);
		Host.Frame();
		Assert.False(second.Particles_cubRED_place_2.activeSelf);

		// z = 9.8 lies within the window trigger placed at z = 10, so the next frame takes control
		// away.
		player.transform.position = new Vector3(0f, 0f, 9.8f);
		Host.Frame();
		Assert.False(player.GetComponent<FirstPersonController>().enabled);
		// Within 3 s the field of view narrows below 40 and the camera faces the sun; level 5 is
		// loaded 4 s later.
		Host.Run(3f);
		Assert.True(cam.fieldOfView < 40f);
		Assert.True(Vector3.Distance(cam.transform.forward, (sun.transform.position - cam.transform.position).normalized) < 0.1f);
		Host.Run(4f);
		Assert.Equal(5, Application.loadedLevel);
	}
}
