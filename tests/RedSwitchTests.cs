/*
 * Checks the red switch. From 5 units a tap only shows the too-far text for about 2 s.
 */
using UnityEngine;
using Xunit;

public class RedSwitchTests : SceneTest
{
	[Fact]
	public void J13_RedSwitch()
	{
		Player(Vector3.zero);
		GameObject lever = Box("switch", new Vector3(0f, 0f, 5f));
		Renderer leverLook = lever.AddComponent<Renderer>();
		redSwitch red = lever.AddComponent<redSwitch>();
		red.DarkRoom = Go("DarkRoom");
		red.RedRoom = Go("RedRoom", false);
		red.ghost = Go("ghost");
		red.dark_room_1 = Go("dark_room_1");
		red.dark_room_1.AddComponent<Renderer>();
		red.TextTooFar = Go("TextTooFar", false);
		red._backgroundColor = Color.red;
		Host.Frame();

		Tap(lever);
		Assert.True(red.TextTooFar.activeSelf);
		Assert.True(leverLook.enabled && red.DarkRoom.activeSelf);
		Host.Run(2.1f);
		Assert.False(red.TextTooFar.activeSelf);

		// At 1.5 units the tap hides both renderers and starts the player animator. Within 0.6 s
		// the red room replaces the destroyed dark room, the ghost hides, the animator stops and
		// the background turns red.
		lever.transform.position = new Vector3(0f, 0f, 1.5f);
		Tap(lever);
		Assert.False(leverLook.enabled || red.dark_room_1.GetComponent<Renderer>().enabled);
		Assert.True(player.GetComponent<Animator>().enabled);
		Host.Run(0.6f);
		Assert.True(red.RedRoom.activeSelf);
		Assert.True(Gone(red.DarkRoom));
		Assert.False(red.ghost.activeSelf || player.GetComponent<Animator>().enabled);
		Assert.Equal(Color.red, cam.backgroundColor);
	}
}
