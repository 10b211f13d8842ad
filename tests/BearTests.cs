/*
 * Drives the bear encounter through one scripted run: a tap from too far shows the distance
 * warning, and a close tap starts the still bear's sequence. That sequence hands over to a walking
 * bear that closes on the player, then to a lying bear that can be picked up. Fields of the three
 * bear scripts are wired by hand so they share the ghost and the too-far texts. Each stage is
 * checked after a set stretch of Host.Run, and the stretches add up.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class BearTests : SceneTest
{
	[Fact]
	public void J9_BearEncounter()
	{
		Player(new Vector3(0f, 1.15f, -3f));
		FirstPersonController control = player.GetComponent<FirstPersonController>();
		// Both bears that get tapped are put on the "bear" layer.
		int bearLayer = LayerMask.NameToLayer("bear");
		Go("BEAR_HEAD");
		GameObject bear = Box("bear_0", new Vector3(0f, 1.15f, 1f));
		bear.layer = bearLayer;
		bear_0 still = bear.AddComponent<bear_0>();
		still.ghost = Go("ghost");
		still.eyes = Go("eyes", false);
		still.TextTooFar_RUS = Go("TextTooFar_RUS", false);
		still.TextTooFar_ENG = Go("TextTooFar_ENG", false);
		still.sound_bear_0 = bear.AddComponent<AudioSource>();
		GameObject walkingBear = Go("bear_walking", false);
		walkingBear.transform.position = new Vector3(-2.52f, 1.15f, 9f);
		walkingBear.AddComponent<NavMeshAgent>();
		bear_walking walking = walkingBear.AddComponent<bear_walking>();
		still.bear_walking = walkingBear;
		walking.bearHead = Go("bearHead");
		walking.ghost = still.ghost;
		walking.bearBody = Go("bearBody");
		Renderer body = walking.bearBody.AddComponent<Renderer>();
		GameObject lyingBear = Box("bear_01", new Vector3(-2.52f, 1.15f, 2.6f));
		lyingBear.layer = bearLayer;
		lyingBear.SetActive(false);
		walking.bear01 = lyingBear;
		bear_01 lying = lyingBear.AddComponent<bear_01>();
		lying.bear_OnHand = Go("bear_OnHand", false);
		lying.TextTooFar_RUS = still.TextTooFar_RUS;
		lying.TextTooFar_ENG = still.TextTooFar_ENG;
		lying._melody = lyingBear.AddComponent<AudioSource>();
		// One frame runs before the first tap.
		Host.Frame();

		// The player is at z = -3 and the bear at z = 1, four units apart: the test expects the
		// too-far text rather than the eyes, and the text gone again after 2.1 s.
		Tap(bear);
		Assert.True(still.TextTooFar_ENG.activeSelf);
		Assert.False(still.eyes.activeSelf);
		Host.Run(2.1f);
		Assert.False(still.TextTooFar_ENG.activeSelf);

		// At z = 0 the player is one unit from the bear, so this tap must show the eyes and switch
		// off the first-person controller.
		player.transform.position = new Vector3(0f, 1.15f, 0f);
		Tap(bear);
		Assert.True(still.eyes.activeSelf);
		Assert.False(control.enabled);
		// 2.1 s after the eyes, the bear's sound plays and the field of view is below 60. Three
		// seconds later the still bear is destroyed, the walking bear is active and the view is
		// back at 60.
		Host.Run(2.1f);
		Assert.True(still.sound_bear_0.isPlaying);
		Assert.True(cam.fieldOfView < 60f);
		Host.Run(3f);
		Assert.True(Gone(bear));
		Assert.True(walkingBear.activeSelf);
		Assert.Equal(60f, cam.fieldOfView);

		// Within 1.4 s more the walking bear must be within its jumpDist of the player, with its
		// body renderer off, its head hidden and the player's Animator on.
		Host.Run(1.4f);
		Assert.True(Vector3.Distance(walkingBear.transform.position, player.transform.position) <= walking.jumpDist);
		Assert.False(body.enabled || walking.bearHead.activeSelf);
		Assert.True(player.GetComponent<Animator>().enabled);
		Host.Run(1f);
		Assert.True(Gone(walkingBear));
		Assert.True(lyingBear.activeSelf && control.enabled);
		Assert.False(still.ghost.activeSelf || player.GetComponent<Animator>().enabled);

		// Tapping the lying bear shows bear_OnHand and plays its melody; the next frame destroys
		// the lying bear.
		Tap(lyingBear);
		Assert.True(lying.bear_OnHand.activeSelf && lying._melody.isPlaying);
		Host.Frame();
		Assert.True(Gone(lyingBear));
	}
}
