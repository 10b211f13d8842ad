/*
 * Checks the red cube pickup and placement. Place 1 holds the cube at start, and place 2 opens the
 * black door. Tapping place 2 empty-handed does nothing, while tapping place 1 takes the cube with
 * particles and sound. A far tap on place 2 only shows text, and a near one places the cube and
 * opens the door. Tapping place 2 again takes the cube back and closes the door, and place 1 then
 * takes it home.
 */
using UnityEngine;
using Xunit;

public class RedCubeTests : SceneTest
{
	[Fact]
	public void J15_RedCubeAndBlackDoor()
	{
		Player(Vector3.zero);
		playerScript hand = Wire(cam.gameObject.AddComponent<playerScript>());
		GameObject place1 = Box("CubeRED_PLACE_1", new Vector3(0f, 0f, 1.5f));
		cubeRed_place_1_trig first = Wire(place1.AddComponent<cubeRed_place_1_trig>());
		first.CubeRED_1.SetActive(true);
		GameObject place2 = Box("CubeRED_PLACE_2", new Vector3(1.5f, 0f, 0f));
		cubeRed_place_2_trig second = Wire(place2.AddComponent<cubeRed_place_2_trig>());
		Host.Frame();

		Tap(place2);
		Assert.False(second.blackDoorOpen || second.CubeRED_2.activeSelf || second.TextTooFar_ENG.activeSelf);
		Tap(place1);
		Assert.True(hand.cubeRED_OnHand && first.cubeIsNotInPlace && first.Particles_cubRED_place_1.activeSelf && first.sound_cube_1.isPlaying);
		Assert.False(first.CubeRED_1.activeSelf);
		Host.Frame();
		Assert.True(hand.cubeRED.activeSelf && second.Particles_cubRED_place_2.activeSelf);

		// Now 4.5 units from place 2, so the tap is refused with the English text.
		player.transform.position = new Vector3(-3f, 0f, 0f);
		Tap(place2);
		Assert.True(second.TextTooFar_ENG.activeSelf);
		Assert.False(second.blackDoorOpen);
		player.transform.position = Vector3.zero;
		Tap(place2);
		Assert.True(second.blackDoorOpen && second.CubeRED_2.activeSelf && second.blackDoor.activeSelf);
		Host.Frame();
		Assert.False(hand.cubeRED_OnHand || hand.cubeRED.activeSelf || second.Particles_cubRED_place_2.activeSelf);

		// With the cube placed, tapping the empty place 1 does not bring it back.
		Tap(place1);
		Assert.False(first.CubeRED_1.activeSelf);
		Tap(place2);
		Assert.True(hand.cubeRED_OnHand);
		Assert.False(second.blackDoorOpen || second.CubeRED_2.activeSelf || second.blackDoor.activeSelf);
		Tap(place1);
		Assert.True(first.CubeRED_1.activeSelf);
		Assert.False(hand.cubeRED_OnHand || first.cubeIsNotInPlace || first.Particles_cubRED_place_1.activeSelf);
	}
}
