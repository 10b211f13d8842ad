/*
 * Runs the light-puzzle level from start to finish. It covers the emitters and the flight that
 * ends by returning control, the ghost trigger that makes the camera look up, and the three
 * colliders tapped in turn to start the puzzle animation. It then covers lighting the first lamp,
 * the glimmer light and the dark ghost's approach. Stages are timed by cumulative Host.Run calls
 * and by player positions. Several scripts share the one FirstPersonController, each turning it
 * off and back on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class LightPuzzleTests : SceneTest
{
	[Fact]
	public void J14_LightPuzzleGhostFly()
	{
		Player(Vector3.zero);
		FirstPersonController control = player.GetComponent<FirstPersonController>();
		hints_s5 hints = Wire(Add<hints_s5>("GENERAL_SCRIPTS"));
		endOfFly fly = Wire(Add<endOfFly>("fly"));
		Animator flight = fly.gameObject.AddComponent<Animator>();
		fly.moveEffect.SetActive(true);
		ParticleSystem trail = fly.moveEffect_obj.AddComponent<ParticleSystem>();
		// Control starts off and is expected back on when the flight ends, about 10.1 s in.
		control.enabled = false;
		Light flicker = Add<Light>("glimmer");
		flicker.gameObject.AddComponent<glimmer>();
		GameObject sphere = Go("Point_sphere_light");
		sphere.AddComponent<Point_sphere_light_from_s5>();
		ghost_dark_cubes darkGhost = Wire(Add<ghost_dark_cubes>("ghost_dark_cubes"));
		darkGhost.transform.position = new Vector3(0f, 0f, -30f);
		trig_ghost ghostZone = Wire(Box("trig_ghost", new Vector3(0f, 0f, 10f), true).AddComponent<trig_ghost>());
		ghostZone.ghost.AddComponent<Animator>();
		ghostZone.lookAtPoint.transform.position = new Vector3(0f, 5f, 10f);
		ghostZone.GENERAL_SCRIPTS = hints.gameObject;
		Animator puzzleAnimation = Go("FirstPuzzle").AddComponent<Animator>();
		puzzleAnimation.enabled = false;
		GameObject stopPlane = Go("stopPlane");
		firstPuzzle puzzle = Wire(Add<firstPuzzle>("firstPuzzle"));
		ParticleSystem[] emitters = { Add<ParticleSystem>("p1"), Add<ParticleSystem>("p2"), Add<ParticleSystem>("p3") };
		puzzle.particles_1_1 = emitters[0];
		puzzle.particles_2_1 = emitters[1];
		puzzle.particles_3_1 = emitters[2];
		GameObject[] colliders = { Box("collider_1", new Vector3(0f, 0f, 2f)), Box("collider_2", new Vector3(2f, 0f, 0f)), Box("collider_3", new Vector3(-2f, 0f, 0f)) };
		light_1 lamp = puzzle.Point_light_1.AddComponent<light_1>();
		puzzle.Point_light_1.transform.position = new Vector3(0f, 10f, 0f);
		lamp.Puzzle_2 = Go("Puzzle_2");

		// The emitters fill in turn: 20 particles in the first by 1.1 s, 20 in the second by 2.1
		// s, and 40 in each by 7.1 s. At that point the trail's emission is off but the flight is
		// still running.
		Host.Run(1.1f);
		Assert.Equal(new[] { 20, 0, 0 }, emitters.Select(e => e.particleCount));
		Host.Run(1f);
		Assert.Equal(new[] { 20, 20, 0 }, emitters.Select(e => e.particleCount));
		Assert.InRange(cam.backgroundColor.r, 0.6f, 0.7f);
		Host.Run(5f);
		Assert.Equal(new[] { 40, 40, 40 }, emitters.Select(e => e.particleCount));
		Assert.False(trail.enableEmission);
		Assert.True(fly.moveEffect.activeSelf && flight.enabled && !control.enabled);
		Host.Run(3f);
		Assert.True(control.enabled && Gone(fly.moveEffect) && Gone(fly));
		Assert.False(flight.enabled);
		Assert.Equal(Color.black, cam.backgroundColor);

		// Stepping into the trigger at z = 10 shows the ghost and takes control. Five seconds
		// later the camera looks up at lookAtPoint, 5 units above the trigger.
		player.transform.position = new Vector3(0f, 0f, 10f);
		Host.Frame();
		Assert.True(ghostZone.ghost.activeSelf);
		Assert.False(control.enabled);
		Host.Run(5f);
		Assert.True(cam.transform.forward.y > 0.9f);
		// Four seconds later the ghost and its trigger are gone, and the puzzle particles and the
		// first s5 hint are up. The light sphere is destroyed a second after that.
		Host.Run(4f);
		Assert.True(control.enabled && Gone(ghostZone.ghost) && Gone(ghostZone));
		Assert.True(ghostZone.puzzle_particles.activeSelf && hints.hint_1_s5.activeSelf);
		Assert.False(Gone(sphere));
		Host.Run(1f);
		Assert.True(Gone(sphere));

		// From z = -4, the first collider at z = 2 is six units away, so only the too-far text
		// appears.
		player.transform.position = new Vector3(0f, 0f, -4f);
		Tap(colliders[0]);
		Assert.True(puzzle.TextTooFar_ENG.activeSelf);
		Assert.False(puzzle.particles_1_2.activeSelf);
		player.transform.position = Vector3.zero;
		// From the origin each collider is 2 units away. The puzzle animation must stay off until
		// the third tap, after which all three second particle objects show.
		foreach (GameObject c in colliders)
		{
			Assert.False(puzzleAnimation.enabled);
			Tap(c);
		}
		Assert.True(puzzleAnimation.enabled && puzzle.particles_1_2.activeSelf && puzzle.particles_2_2.activeSelf && puzzle.particles_3_2.activeSelf);
		// Once the puzzle is solved, particle counts are expected not to change over the next 4 s.
		int[] counts = emitters.Select(e => e.particleCount).ToArray();
		Host.Run(4f);
		Assert.Equal(counts, emitters.Select(e => e.particleCount));

		// Setting light_1_ON by hand lights the lamp. The next frame destroys the puzzle and
		// stopPlane, and control comes back after about 10 s of looking up.
		puzzle.light_1_ON = true;
		Host.Frame();
		Assert.True(puzzle.Point_light_1.activeSelf && puzzle.floor_particles_4_R.activeSelf && puzzle.sound_LIGHT_ON.activeSelf);
		Host.Frame();
		Assert.True(Gone(puzzle) && Gone(stopPlane));
		Host.Run(5f);
		Assert.False(control.enabled);
		Assert.True(cam.transform.forward.y > 0.99f);
		Host.Run(5.1f);
		Assert.True(control.enabled);

		// Glimmer's intensity is sampled over 100 frames. It must stay between 0.2 and 1 and vary
		// by more than 0.05 in total.
		List<float> glow = new List<float>();
		darkGhost.moveGhost = darkGhost.sound_ghost_2_ON = true;
		for (int frame = 0; frame < 100; frame++)
		{
			Host.Frame();
			glow.Add(flicker.intensity);
		}
		Assert.True(glow.All(i => i >= 0.2f && i <= 1f) && glow.Max() - glow.Min() > 0.05f);
		// Starting at z = -30, the dark ghost is expected near z = -20 after those 100 frames.
		Assert.InRange(darkGhost.transform.position.z, -20.5f, -19.5f);
		Assert.True(darkGhost.sound_ghost_2.activeSelf);
	}
}
