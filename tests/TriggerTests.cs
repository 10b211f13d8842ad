/*
 * Builds one of each trigger along z from 0 to 60, with the player far behind at z = -50, and
 * moves a plain crate through them.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class TriggerTests : SceneTest
{
	[Fact]
	public void Triggers_IgnoreAnythingButThePlayer()
	{
		Player(new Vector3(0f, 0f, -50f));
		final_puzzle rings = Wire(Add<final_puzzle>("final_puzzle"));
		Animator portalAnimation = Go("portal").AddComponent<Animator>();
		portalAnimation.enabled = false;
		door_trig_barabashka door = Wire(Box("door", new Vector3(0f, 0f, 0f), true).AddComponent<door_trig_barabashka>());
		door.door.AddComponent<Animator>();
		trig_ghost ghost = Wire(Box("ghost", new Vector3(0f, 0f, 10f), true).AddComponent<trig_ghost>());
		ghost.ghost.AddComponent<Animator>();
		Wire(Box("window", new Vector3(0f, 0f, 20f), true).AddComponent<trig_of_window>());
		Wire(Box("slow", new Vector3(0f, 0f, 30f), true).AddComponent<trig_slow_speed>());
		Wire(Box("portal_trig", new Vector3(0f, 0f, 40f), true).AddComponent<portal_trig>());
		Box("next", new Vector3(0f, 0f, 50f), true).AddComponent<enterToNextScene>();
		puzzle_2_On_TRIG entry = Wire(Box("puzzle", new Vector3(0f, 0f, 60f), true).AddComponent<puzzle_2_On_TRIG>());
		GameObject crate = Box("crate", new Vector3(0f, 0f, -20f));
		Host.Frame();

		// Each 0.1 s stop gives the trigger under the crate time to react. None may: control stays
		// on, nothing plays or shows, the rings keep -100 and level 0 stays loaded.
		for (float z = 0f; z <= 60f; z += 10f)
		{
			crate.transform.position = new Vector3(0f, 0f, z);
			Host.Run(0.1f);
		}
		Assert.True(player.GetComponent<FirstPersonController>().enabled);
		Assert.False(door.sound_door.isPlaying || ghost.ghost.activeSelf || player_fogRoom.camOnExit || portalAnimation.enabled || entry.Puzzle_2.activeSelf);
		Assert.Equal(-100f, rings.speed_inner_onStart);
		Assert.Equal(0, Application.loadedLevel);
	}
}
