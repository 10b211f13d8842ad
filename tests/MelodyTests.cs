/*
 * Drives the melody and door-trigger scripts through one scene sequence on a bare engine. The test
 * builds the player, three pictures, the bear in hand and the door trigger, and uses Wire to fill
 * their unset fields. It then moves the player and taps objects while Host advances time. The
 * first test covers the door cutscene, the picture taps, the held bear's eyes and the long timed
 * finale. The second checks the too-far message under Russian.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class MelodyTests : SceneTest
{
	[Fact]
	public void J10_DoorAndMelody()
	{
		Player(Vector3.zero);
		FirstPersonController control = player.GetComponent<FirstPersonController>();
		melody tune = Wire(cam.gameObject.AddComponent<melody>());
		// Starts disabled; the door cutscene is expected to enable it, which a later assertion
		// checks.
		tune.enabled = false;
		tune.window_particles = Add<ParticleSystem>("window_particles");
		Go("LookAt_cupboard").transform.position = new Vector3(0f, 3f, -3f);
		Animator doors = Go("DOORS").AddComponent<Animator>();
		doors.enabled = false;
		GameObject[] pictures = { Box("picture_1", new Vector3(0f, 0f, 1.5f)), Box("picture_2", new Vector3(1.5f, 0f, 0f)), Box("picture_3", new Vector3(-1.5f, 0f, 0f)) };
		GameObject bearInHand = Box("bear_OnHand", new Vector3(0f, -3f, 0f));
		// The bear is shrunk, put on the bear layer and placed 3 units below the player, out of
		// the camera's forward view until the test moves it.
		bearInHand.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		bearInHand.layer = LayerMask.NameToLayer("bear");
		bearInHand.SetActive(false);
		Animator bearAnimation = bearInHand.AddComponent<Animator>();
		bearAnimation.enabled = false;
		bear_OnHand held = Wire(bearInHand.AddComponent<bear_OnHand>());
		held.picture_1 = pictures[0];
		held.picture_2 = pictures[1];
		held.picture_3 = pictures[2];
		tune.bear_OnHand_obj = bearInHand;
		tune.bearOnCeiling.AddComponent<bear_OnСeiling>();
		GameObject doorTrigger = Box("door_trig_barabashka", new Vector3(0f, 0f, -10f), true);
		door_trig_barabashka door = Wire(doorTrigger.AddComponent<door_trig_barabashka>());
		door.door.AddComponent<Animator>().enabled = false;
		door.door.transform.position = new Vector3(5f, 0f, -10f);
		door.target = door.door.transform;

		// One frame on the door trigger should start the door sound and the door animator.
		player.transform.position = new Vector3(0f, 0f, -10f);
		Host.Frame();
		Assert.True(door.sound_door.isPlaying && door.door.GetComponent<Animator>().enabled);
		// After 3 s the player is frozen, the view is zoomed to 30–50 and the camera faces +x,
		// toward the door at x = 5.
		Host.Run(3f);
		Assert.False(control.enabled);
		Assert.InRange(cam.fieldOfView, 30f, 50f);
		Assert.True(cam.transform.forward.x > 0.9f);
		// By 6.6 s the view is back to 60, control returns, both hints show and the trigger is
		// destroyed.
		Host.Run(3.6f);
		Assert.Equal(60f, cam.fieldOfView);
		Assert.True(tune.enabled && control.enabled && door.hint_s3.activeSelf && door.hint_s3_ENG_text.activeSelf);
		Assert.True(Gone(doorTrigger));

		player.transform.position = Vector3.zero;
		Host.Frame();
		// The order 1, 3, 2, 3 plays sound_3, and tapping picture 1 afterwards leaves the melody
		// silent.
		Tap(pictures[0]);
		Tap(pictures[2]);
		Tap(pictures[1]);
		Tap(pictures[2]);
		Assert.True(tune.sound_3.isPlaying);
		Tap(pictures[0]);
		Assert.False(tune._melody.isPlaying);
		Tap(pictures[0]);
		Tap(pictures[1]);
		Tap(pictures[2]);
		bearInHand.SetActive(true);
		Host.Frame();
		Assert.True(tune.BEAR_ON_HAND);
		// Tapping the held bear shows its eyes and plays its melody for about 3 s. Moving it into
		// view brings the eyes back while it stays in view, and they go out about 2 s after it
		// leaves.
		Tap(bearInHand);
		Assert.True(held.eyes.activeSelf && held._melody.isPlaying);
		Host.Run(3.1f);
		Assert.False(held.eyes.activeSelf);
		bearInHand.transform.position = new Vector3(0.5f, 0f, 1f);
		Host.Frame();
		Assert.True(held.eyes.activeSelf);
		Host.Run(2.5f);
		Assert.True(held.eyes.activeSelf);
		bearInHand.transform.position = new Vector3(0f, -3f, 0f);
		Host.Run(2.1f);
		Assert.False(held.eyes.activeSelf);

		// Timeline from this tap: control is off at 1 s, the first fog and bear animation appear
		// by 3.1 s, the ceiling bear and doors by 8.1 s, and control returns by 14.1 s. By 21.1 s
		// the second fog has replaced the first.
		Tap(pictures[0]);
		Assert.True(tune._melody.isPlaying);
		Host.Run(1f);
		Assert.False(control.enabled);
		Host.Run(2.1f);
		Assert.True(tune.GO_FOG_1.activeSelf && bearAnimation.enabled);
		Host.Run(5f);
		Assert.True(tune.bearOnCeiling.activeSelf && doors.enabled);
		Assert.False(control.enabled);
		Host.Run(6f);
		Assert.True(control.enabled);
		Host.Run(7f);
		Assert.True(tune.GO_FOG_2.activeSelf);
		Assert.False(tune.GO_FOG_1.activeSelf || tune.window_particles.isPlaying || doors.enabled);
	}

	[Fact]
	public void Melody_FarTapShowsTheTextForTwoSeconds()
	{
		// The picture is 3 units away. The Russian too-far text shows, no note plays and no
		// English text appears, then it hides after about 2 s.
		PlayerPrefs.SetString("Selected_Language", "Russian");
		Player(Vector3.zero);
		melody tune = Wire(cam.gameObject.AddComponent<melody>());
		tune.bear_OnHand_obj.AddComponent<Animator>();
		Go("DOORS").AddComponent<Animator>();
		GameObject picture = Box("picture_2", new Vector3(0f, 0f, 3f));
		Host.Frame();
		Tap(picture);
		Assert.True(tune.TextTooFar_RUS.activeSelf);
		Assert.False(tune.sound_2.isPlaying || tune.TextTooFar_ENG.activeSelf);
		Host.Run(2.1f);
		Assert.False(tune.TextTooFar_RUS.activeSelf);
	}
}
