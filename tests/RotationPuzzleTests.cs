/*
 * Runs the second rotation puzzle. After the 10 s opening, the player enters the on-trigger, which
 * activates the puzzle, shows the hint 5 s later and destroys itself. The player then steps on
 * three numbered triggers in a set order, and the circle's y_Rotation is checked after each step.
 * The finale raises the circle and takes control away. It then sets the light's final bool, fades
 * the background and music, and loads level 6.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class RotationPuzzleTests : SceneTest
{
	/// <summary>
	/// Moves the player and runs one frame so the triggers see the move before the next step.
	/// </summary>
	void Walk(Vector3 to)
	{
		player.transform.position = to;
		Host.Frame();
	}

	[Fact]
	public void J16_RotationPuzzle()
	{
		Player(Vector3.zero);
		hints_s5 hints = Wire(Add<hints_s5>("GENERAL_SCRIPTS"));
		AudioSource music = Add<AudioSource>("sound__BACK_s5");
		music.gameObject.AddComponent<sound_back_s5>();
		GameObject puzzle = Go("Puzzle_2", false);
		puzzle_2 circle = puzzle.AddComponent<puzzle_2>();
		GameObject lamp = Go("Point_light_1");
		lamp.transform.position = new Vector3(0f, 3f, 0f);
		Animator lampAnimation = lamp.AddComponent<Animator>();
		light_1 light = lamp.AddComponent<light_1>();
		light.Puzzle_2 = puzzle;
		circle.Point_light_1 = lamp;
		Wire(circle).puzzl_2_particles_1.SetActive(true);
		circle.circle_of_part.SetActive(true);
		puzzle_2_On_TRIG entry = Box("puzzle_2_On_TRIG", new Vector3(0f, 0f, 5f), true).AddComponent<puzzle_2_On_TRIG>();
		entry.Puzzle_2 = puzzle;
		entry.GENERAL_SCRIPTS = hints.gameObject;
		Vector3[] spots = { Vector3.zero, new Vector3(10f, 0f, 0f), new Vector3(20f, 0f, 0f), new Vector3(30f, 0f, 0f) };
		for (int i = 1; i <= 3; i++)
		{
			puzzle_2_trig trig = Box("puzzle_2_trig_" + i, spots[i], true).AddComponent<puzzle_2_trig>();
			trig.nomber_of_trig = i;
			trig.Pazzle_2 = puzzle;
		}
		Host.Run(10.1f);
		Assert.True(player.GetComponent<FirstPersonController>().enabled);

		Walk(new Vector3(0f, 0f, 5f));
		Assert.True(puzzle.activeSelf);
		Assert.False(hints.hint_2_s5.activeSelf);
		Host.Run(5.1f);
		Assert.True(hints.hint_2_s5.activeSelf && hints.hint_2_s5_ENG_text.activeSelf);
		Assert.True(Gone(entry));

		// speeds[i] is the expected y_Rotation after stepping on trigger order[i], with a walk
		// back to x = -10 in between. For example, the third step, on trigger 3, brings it from 20
		// back to 0.
		float[] speeds = { 0f, 20f, 0f, 20f, 50f, 20f, 50f, 120f, 120f };
		int[] order = { 2, 1, 3, 1, 2, 1, 2, 3, 1 };
		for (int step = 0; step < order.Length; step++)
		{
			Walk(spots[order[step]]);
			Walk(new Vector3(-10f, 0f, 0f));
			Assert.Equal(speeds[step], circle.y_Rotation);
		}
		Host.Run(1.1f);
		Assert.True(circle.circle_UP_FINAL.activeSelf);
		Assert.False(circle.puzzl_2_particles_1.activeSelf);
		Host.Run(6f);
		Assert.False(light.light_1_lookOFF || player.GetComponent<FirstPersonController>().enabled);
		Host.Run(5f);
		Assert.True(lampAnimation.GetBool("light_FINAL"));

		// Setting the flag starts the fade. Level 0 is still loaded 6 s later, and level 6 loads
		// by 7.1 s.
		light._light_white_ON = true;
		Host.Run(4.5f);
		Assert.InRange(cam.backgroundColor.r, 0.5f, 0.8f);
		Host.Run(1.5f);
		Assert.InRange(music.volume, 0.2f, 0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(1.1f);
		Assert.Equal(6, Application.loadedLevel);
	}
}
