/*
 * Plays the intro level from the first camera to the load of level 2. Along the way it checks the
 * voice and ghost camera, the first animation and the turns of out and inner, and the switch to
 * the main camera with its fog settings. It then checks the clouds' colour fade, the birds, the
 * moving houses and the closing text. Animators start disabled, and the scripts are expected to
 * enable them. The checks are spaced by cumulative Host.Run calls, so changing one step's duration
 * moves every later check.
 */
using UnityEngine;
using Xunit;

public class IntroTests : SceneTest
{
	[Fact]
	public void J6_IntroLevel()
	{
		camera_0 first = Wire(Add<camera_0>("camera_0"));
		Animator firstAnimation = first.gameObject.AddComponent<Animator>();
		firstAnimation.enabled = false;
		Camera main = first.cam1.AddComponent<Camera>();
		Animator mainAnimation = first.cam1.AddComponent<Animator>();
		mainAnimation.enabled = false;
		camRotate turn = Wire(Add<camRotate>("camRotate"));
		turn.cam1 = first.cam1;
		Add<background>("background");
		GameObject outer = Go("out"), inner = Go("inner");
		backgroundAndText_Change ending = Wire(Add<backgroundAndText_Change>("backgroundAndText_Change"));
		ending.cam1 = first.cam1;
		ending.backgroundColor_Black = Color.black;
		TextMesh endText = ending.Text_CD_Obj.AddComponent<TextMesh>();
		ParticleSystem clouds = Add<ParticleSystem>("clouds");
		clouds.gameObject.AddComponent<changeCloudsColor>();
		bird whiteBird = Wire(Add<bird>("bird"));
		whiteBird.redBird.AddComponent<redBird>();
		moveHouses houses = Wire(Add<moveHouses>("moveHouses"));
		TextMesh countdown = Add<TextMesh>("textCD");
		countdown.gameObject.AddComponent<textCD>();
		ghost_0 ghost = Add<ghost_0>("ghost_0");
		ghost.cam1 = Go("ghost_camera");
		Camera ghostView = ghost.cam1.AddComponent<Camera>();
		ghost.backgroundColor_MY = new Color(0f, 0f, 1f, 1f);
		AudioSource voice = Add<AudioSource>("sound");
		voice.gameObject.AddComponent<sound>();

		Host.Run(1.1f);
		Assert.True(voice.isPlaying);
		// At 1.1 s the ghost camera is still black; by about 8.1 s it has reached the blue of
		// backgroundColor_MY.
		Assert.Equal(Color.black, ghostView.backgroundColor);
		Host.Run(4f);
		Assert.True(firstAnimation.enabled);
		Assert.True((outer.transform.rotation * Vector3.right).y > 0.5f && (inner.transform.rotation * Vector3.right).y < -0.5f);
		// Setting allOn by hand starts the switch to cam1. Within that frame camera_0 and its rock
		// are destroyed, and the fog end and ambient intensity are set.
		first.allOn = true;
		Host.Frame();
		Assert.True(first.cam1.activeSelf && first.allObj.activeSelf);
		Assert.Equal(20.42f, RenderSettings.fogEndDistance);
		Assert.Equal(0f, RenderSettings.ambientIntensity);
		Assert.True(Gone(first) && Gone(first.rock));
		Host.Run(3f);
		Assert.True(ghostView.backgroundColor.b > 0.9f);
		Assert.True(countdown.color.r > 0.5f);
		Host.Run(2f);
		Assert.True(Gone(ghost));

		// At about 62.6 s the clouds' green has begun to fall and the red bird is shown; the white
		// bird is gone a second later.
		Host.Run(52.5f);
		Assert.True(clouds.startColor.g < 0.99f && clouds.startColor.g > 0.9f);
		Assert.True(whiteBird.redBird.activeSelf);
		Host.Run(1f);
		Assert.True(Gone(whiteBird));
		Host.Run(11f);
		Assert.True(mainAnimation.enabled);
		// By about 83.6 s the clouds have stopped, with green near 0.
		Host.Run(9f);
		Assert.False(clouds.isPlaying);
		Assert.InRange(clouds.startColor.g, 0f, 0.01f);
		Host.Run(7f);
		Assert.True(houses.houses.activeSelf);
		// The houses are expected to move more than 1.5 units along z in one second.
		float z = houses.houses.transform.position.z;
		Host.Run(1f);
		Assert.True(houses.houses.transform.position.z > z + 1.5f);
		Host.Run(11f);
		Assert.True(Gone(clouds) && Gone(houses.houses));
		Assert.Equal(Color.black, main.backgroundColor);
		Host.Run(2f);
		Assert.True(ending.Text_CD_Obj.activeSelf);
		Host.Run(2f);
		Assert.InRange(endText.color.r, 0.4f, 0.6f);
		// At about 113.6 s the main camera's red is 0.75–0.9 while level 0 is still loaded; level
		// 2 follows within 0.6 s.
		Host.Run(7f);
		Assert.InRange(main.backgroundColor.r, 0.75f, 0.9f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.6f);
		Assert.Equal(2, Application.loadedLevel);
	}
}
