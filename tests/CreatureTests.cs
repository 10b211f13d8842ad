/*
 * Checks the alien creatures: a waypoint patroller's route and its switch to chasing the player, a
 * catcher that lifts the player and ends in a level load, and the rule that only one patrolling
 * alien lifts the player. Creature<T> builds each one with a NavMeshAgent and an Animator, so the
 * stub's straight-line agent moves it at the default speed of 3.5. The static flags
 * alienWP.playerUp, alienWP_2.playerUp_2 and alienWP_3.playerUp_3 are shared across creatures, and
 * the last two tests inspect them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class CreatureTests : SceneTest
{
	static T Creature<T>(Vector3 at) where T : MonoBehaviour
	{
		GameObject body = Go(typeof(T).Name);
		body.transform.position = at;
		body.AddComponent<NavMeshAgent>();
		body.AddComponent<Animator>();
		return Wire(body.AddComponent<T>());
	}

	[Fact]
	public void J12_Creatures()
	{
		Player(Vector3.zero);
		cam.transform.localPosition = new Vector3(0f, 0.8f, 0f);
		cam.gameObject.AddComponent<player_fogRoom>();
		alienWP patrol = Creature<alienWP>(new Vector3(30f, 0f, 0f));
		Vector3[] route = { Vector3.zero, new Vector3(30f, 0f, 0f), new Vector3(30f, 0f, 10f), new Vector3(40f, 0f, 10f), new Vector3(40f, 0f, 0f), new Vector3(35f, 0f, -5f) };
		patrol.WPs = route.Select((p, i) => { GameObject wp = Go("WP" + i); wp.transform.position = p; return wp; }).ToArray();
		Host.Frame();
		List<string> visited = new List<string>();
		// Records each change of patrol.target, stopping after six targets or 1000 frames. The
		// patroller starts on WP1, so the expected order begins at WP2, wraps from WP5 to WP1 and
		// never includes WP0.
		for (int frame = 0; frame < 1000 && visited.Count < 6; frame++)
		{
			if (visited.Count == 0 || visited[^1] != patrol.target.name)
				visited.Add(patrol.target.name);
			Host.Frame();
		}
		Assert.Equal(new[] { "WP2", "WP3", "WP4", "WP5", "WP1", "WP2" }, visited);
		Assert.False(patrol.sound_Alien_See.activeSelf);
		// Standing 3.5 units beside the patroller for one frame must be enough for it to take the
		// player as its target, even after the player moves 100 units away.
		player.transform.position = patrol.transform.position + new Vector3(3.5f, 0f, 0f);
		Host.Frame();
		player.transform.position = new Vector3(-100f, 0f, 0f);
		Host.Run(2f);
		Assert.Same(player, patrol.target);
		Assert.True(patrol.sound_Alien_See.activeSelf);

		// At speed 3.5 for 1 s, the catcher goes from z = 6 to about 6 - 3.5 = 2.5, and the other
		// alien goes from -15 to about -11.5, past -12.
		alien_2 catcher = Creature<alien_2>(new Vector3(-100f, 0f, 6f));
		alien other = Creature<alien>(new Vector3(-100f, 0f, -15f));
		Host.Run(1f);
		Assert.InRange(catcher.transform.position.z, 2.3f, 2.7f);
		Assert.True(other.transform.position.z > -12f);
		Host.Run(0.2f);
		// 0.2 s later the catcher has lifted the player; one more frame removes the other alien
		// and turns off the player's controller.
		Assert.True(alien_2.playerUp_2);
		Host.Frame();
		Assert.True(Gone(other));
		Assert.False(player.GetComponent<FirstPersonController>().enabled);
		Assert.True(catcher.GetComponent<Animator>().GetBool("attack"));
		// Level 0 is still loaded 5.5 s after the lift, and level 3 is loaded 8.1 s after it.
		Host.Run(3f);
		Assert.InRange(cam.transform.localPosition.y, 2.4f, 2.5f);
		Assert.True(catcher.cubeRED_effect.activeSelf && player.GetComponent<Animator>().enabled);
		Host.Run(2.5f);
		Assert.InRange(cam.fieldOfView, 80f, 110f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(2.6f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void Patrollers_StandDownWhenAnotherLifts()
	{
		Player(Vector3.zero);
		cam.gameObject.AddComponent<player_fogRoom>();
		GameObject[] route = new GameObject[6];
		for (int i = 0; i < 6; i++)
			route[i] = Go("WP" + i);
		// The catcher starts 3 units from the player and the other two 20 units away. After 0.5 s
		// only alienWP_2's flag is set, and the other two patrollers are destroyed.
		alienWP_2 catcher = Creature<alienWP_2>(new Vector3(0f, 0f, 3f));
		alienWP first = Creature<alienWP>(new Vector3(0f, 0f, -20f));
		alienWP_3 third = Creature<alienWP_3>(new Vector3(20f, 0f, 0f));
		catcher.WPs = first.WPs = third.WPs = route;
		Host.Run(0.5f);
		Assert.True(alienWP_2.playerUp_2);
		Assert.False(alienWP.playerUp || alienWP_3.playerUp_3);
		Assert.True(Gone(first) && Gone(third));
		Assert.False(Gone(catcher));
	}

	[Fact]
	public void Patrollers_ReachingTogether_OneLifts()
	{
		Player(Vector3.zero);
		cam.gameObject.AddComponent<player_fogRoom>();
		alienWP first = Creature<alienWP>(new Vector3(0f, 0f, 2f));
		alienWP_2 second = Creature<alienWP_2>(new Vector3(0f, 0f, -2f));
		first.WPs = second.WPs = Enumerable.Range(0, 6).Select(i => Go("WP" + i)).ToArray();
		// Both start 2 units from the player. After one frame exactly one flag is set, and 7.9 s
		// later exactly one creature is destroyed, with level 3 loading within the next 0.2 s.
		Host.Frame();
		Assert.True(alienWP.playerUp ^ alienWP_2.playerUp_2);
		Host.Run(7.9f);
		Assert.True(Gone(first) ^ Gone(second));
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(3, Application.loadedLevel);
	}
}
