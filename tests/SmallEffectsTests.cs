/*
 * Exercises several small scripts in one run: the particle spawner, the blinking renderer, the
 * colour-changing material, the timed destroyer, the note counter, the rigidbody pusher and the
 * next-scene trigger. Host.Click and SendMessage supply the input and physics callbacks. Each
 * check follows a known amount of elapsed time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SmallEffectsTests : SceneTest
{
	/// <summary>
	/// Counts live copies of the spark by their clone name.
	/// </summary>
	static int Clones() => Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == "spark(Clone)");

	[Fact]
	public void J18_SmallEffects()
	{
		ParticlesInstans spawner = Add<ParticlesInstans>("spawner");
		spawner.instPart = Go("spark");
		spawner.instCycle = spawner.instMouseBut = true;
		spawner.transform.position = new Vector3(1f, 0f, 0f);
		Renderer blinking = Add<testttt>("blinking").gameObject.AddComponent<Renderer>();
		changeMatColor tint = Add<changeMatColor>("tinted");
		Renderer tinted = tint.gameObject.AddComponent<Renderer>();
		tint.colorStart = Color.black;
		tint.colorEnd = Color.white;
		destoryAfter temporary = Add<destoryAfter>("temporary");
		temporary.lifetime = 3f;
		b notes = Add<b>("notes");

		Host.Run(1f);
		Assert.Equal(0, Clones());
		Assert.True(blinking.enabled);
		Assert.True(tinted.material.color.r > 0.95f);
		// A click spawns one spark at the spawner's position plus one unit in z, and the cycle
		// adds another by 2 s in.
		Host.Click(0);
		Host.Frame();
		Assert.Equal(1, Clones());
		Assert.Equal(new Vector3(1f, 0f, 1f), GameObject.Find("spark(Clone)").transform.position);
		Host.Run(1f);
		Assert.Equal(2, Clones());
		Assert.False(blinking.enabled);
		Assert.True(tinted.material.color.r < 0.05f);
		Host.Run(1f);
		Assert.True(Gone(temporary.gameObject));
		Host.Run(1f);
		Assert.True(blinking.enabled);
		Host.Run(5f);
		Assert.False(blinking.enabled);

		// notes_ON needs all three notes set together, and it stays set after note 1 is cleared.
		notes.note_1_ON = notes.note_2_ON = true;
		Host.Frame();
		Assert.False(notes.notes_ON);
		notes.note_3_ON = true;
		Host.Frame();
		notes.note_1_ON = false;
		Host.Frame();
		Assert.True(notes.notes_ON);

		Player(Vector3.zero);
		player.AddComponent<pushRigidbody>();
		Rigidbody body = Box("box", new Vector3(1f, 0f, 0f)).AddComponent<Rigidbody>();
		Rigidbody wall = Box("wall", new Vector3(-1f, 0f, 0f)).AddComponent<Rigidbody>();
		wall.isKinematic = true;
		// The hit direction (1, 0.2, 0.5) gives the box a velocity of (2, 0, 1): y is dropped and
		// the rest doubled. The kinematic wall stays still.
		player.SendMessage("OnControllerColliderHit", new ControllerColliderHit(body.GetComponent<Collider>(), new Vector3(1f, 0.2f, 0.5f)));
		player.SendMessage("OnControllerColliderHit", new ControllerColliderHit(wall.GetComponent<Collider>(), new Vector3(-1f, 0f, 0f)));
		Assert.Equal(new Vector3(2f, 0f, 1f), body.velocity);
		Assert.Equal(Vector3.zero, wall.velocity);

		Box("door", new Vector3(0f, 0f, 5f), true).AddComponent<enterToNextScene>().idOfLoadLevel = 3;
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
		// At z = 4.8 the player's unit box overlaps the door's box at z = 5, so level 3 loads.
		player.transform.position = new Vector3(0f, 0f, 4.8f);
		Host.Frame();
		Assert.Equal(3, Application.loadedLevel);
	}
}
