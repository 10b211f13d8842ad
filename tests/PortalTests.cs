/*
 * Plays the final-puzzle scene end to end. The test wires the rings, the slow-speed trigger, the
 * panel button, the out trigger with its inner ring and key, and the portal trigger. It checks the
 * rings' start rotation and the speeds the slow trigger sets. It then checks the button's too-far
 * text and rotation toggle, and the portal opening once ring and key reach the out trigger. It
 * ends with the portal cutscene, the end message, the END_MESSAGE buttons and the return to level
 * 0.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class PortalTests : SceneTest
{
	[Fact]
	public void J17_FinalPortal()
	{
		Player(Vector3.zero);
		final_puzzle rings = Wire(Add<final_puzzle>("final_puzzle"));
		rings.@out.SetActive(true);
		rings.inner.SetActive(true);
		AudioSource hum = rings.gameObject.AddComponent<AudioSource>();
		hum.Play();
		trig_slow_speed slow = Wire(Box("trig_slow_speed", new Vector3(0f, 0f, 10f), true).AddComponent<trig_slow_speed>());
		GameObject button = Box("button", new Vector3(0f, 0f, 20f));
		Animator press = button.AddComponent<Animator>();
		AudioSource click = button.AddComponent<AudioSource>();
		panel_button panel = Wire(button.AddComponent<panel_button>());
		out_trig zone = Wire(Box("out_trig", new Vector3(10f, 0f, 0f), true).AddComponent<out_trig>());
		GameObject ring = Box("inner_ring", new Vector3(10f, 0f, 5f));
		ring.tag = "inner";
		GameObject key = Box("1", new Vector3(10f, 0f, -5f));
		Animator portalAnimation = Go("portal").AddComponent<Animator>();
		portalAnimation.enabled = false;
		portal_trig portal = Wire(Box("portal_trig", new Vector3(0f, 0f, 40f), true).AddComponent<portal_trig>());
		portal.lookAt_point.transform.position = new Vector3(20f, 0f, 40f);
		END_MESSAGE end = Add<END_MESSAGE>("END_MESSAGE");

		Host.Run(0.5f);
		// After 0.5 s the inner ring's local right axis should point mostly down and the outer
		// ring's mostly up.
		Assert.True((rings.inner.transform.rotation * Vector3.right).y < -0.7f && (rings.@out.transform.rotation * Vector3.right).y > 0.9f);
		player.transform.position = new Vector3(0f, 0f, 10f);
		Host.Frame();
		// Entering the slow trigger sets the start speeds to -10 and 10, shows its sound object
		// and destroys the trigger.
		Assert.Equal(-10f, rings.speed_inner_onStart);
		Assert.Equal(10f, rings.speed_out_onStart);
		Assert.True(slow.trig_sound.activeSelf && Gone(slow));

		// The key alone in the out trigger, before the inner ring has been counted, must not open
		// the portal.
		key.transform.position = new Vector3(10f, 0f, -0.5f);
		Host.Run(0.1f);
		Assert.False(rings.portal || zone.post_particle.activeSelf);
		key.transform.position = new Vector3(10f, 0f, -5f);
		// From 20 units away the tap shows the too-far text and leaves rotation on. From 2 units
		// away it stops rotation, sets the press bool and plays the click, and the bool clears
		// within 0.3 s. Each later tap toggles rotation.
		Tap(button);
		Assert.True(panel.TextTooFar_ENG.activeSelf && rings.startRot);
		player.transform.position = new Vector3(0f, 0f, 18f);
		Tap(button);
		Assert.False(rings.startRot);
		Assert.True(press.GetBool("buttonOnOff") && click.isPlaying);
		Host.Run(0.3f);
		Assert.False(press.GetBool("buttonOnOff"));
		Tap(button);
		Assert.True(rings.startRot);
		Tap(button);
		Assert.False(rings.startRot);

		// The ring's particles show only on its second frame inside the trigger and hide on its
		// first frame outside.
		ring.transform.position = new Vector3(10f, 0f, 0.5f);
		Host.Frame();
		Assert.False(zone.inner_4_particles.activeSelf);
		Host.Frame();
		Assert.True(zone.inner_4_particles.activeSelf);
		ring.transform.position = new Vector3(10f, 0f, 5f);
		Host.Frame();
		Assert.False(zone.inner_4_particles.activeSelf);
		// With the ring already counted, the key opens the portal two frames later and the hum
		// stops. After that, taps leave rotation off.
		key.transform.position = new Vector3(10f, 0f, -0.5f);
		Host.Frame();
		Host.Frame();
		Assert.True(rings.portal && zone.post_particle.activeSelf && rings.ALL_of_portal.activeSelf && rings.pazzle_sound_cracked.activeSelf);
		Assert.False(hum.isPlaying);
		Tap(button);
		Tap(button);
		Assert.False(rings.startRot);

		// After 10 s control is off and the camera faces the look-at point at +x. It then moves
		// more than 2 units along x, and the end message appears 5 s later with time scale 0.
		player.transform.position = new Vector3(0f, 0f, 40f);
		Host.Frame();
		Assert.True(portalAnimation.enabled && portal.sound_portal_door.activeSelf);
		Host.Run(10f);
		Assert.False(player.GetComponent<FirstPersonController>().enabled);
		Assert.True(cam.transform.forward.x > 0.95f);
		Vector3 before = cam.transform.position;
		Host.Run(5f);
		Assert.True(cam.transform.position.x > before.x + 2f);
		Assert.True(portal.end_Text_ENG.activeSelf);
		Assert.False(portal.END_MESSAGE_ENG.activeSelf);
		Host.Run(5f);
		Assert.True(portal.END_MESSAGE_ENG.activeSelf);
		Assert.Equal(0f, Time.timeScale);

		// Each link button is checked only by the prefix of the opened URL. MAIN_MENU_END, sent to
		// a fresh object after level 6 loads, restores time scale 1 and loads level 0.
		end.GP_END();
		Assert.StartsWith("https://play.google.com/", Host.openedURL);
		end.ME_END();
		Assert.StartsWith("http://studio.example/", Host.openedURL);
		Application.LoadLevel(6);
		Host.Frame();
		end = Add<END_MESSAGE>("END_MESSAGE");
		end.SendMessage("MAIN_MENU_END");
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, Application.loadedLevel);
	}
}
