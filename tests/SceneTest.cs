using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine and builds what its level holds, as the scene would; the
/// saved PlayerPrefs go to a file of the test run's own.
/// </summary>
public abstract class SceneTest
{
	protected GameObject player;
	protected Camera cam;

	protected SceneTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "playerprefs-test-" + Environment.ProcessId + ".txt"));
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		Host.Reset();
		// A fresh launch: the scripts' static fields hold their initial values again.
		foreach (FieldInfo f in typeof(menu).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)))
			f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
	}

	protected static GameObject Go(string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	protected static T Add<T>(string name, bool active = true) where T : Component => Go(name, active).AddComponent<T>();

	/// <summary>"PLAYER", tagged Player, with its controller, animator and a box; its "Player_Camera" rides on it.</summary>
	protected void Player(Vector3 at)
	{
		player = Go("PLAYER");
		player.tag = "Player";
		player.AddComponent<FirstPersonController>();
		player.AddComponent<Animator>().enabled = false;
		player.AddComponent<BoxCollider>();
		player.transform.position = at;
		cam = Add<Camera>("Player_Camera");
		cam.transform.parent = player.transform;
		cam.transform.localPosition = Vector3.zero;
	}

	/// <summary>Turns the camera to the target and taps the middle of the screen.</summary>
	protected void Tap(GameObject target)
	{
		cam.transform.LookAt(target.transform);
		Host.Touch(new Vector2(Screen.width / 2f, Screen.height / 2f));
		Host.Frame();
	}

	protected static GameObject Box(string name, Vector3 at, bool trigger = false)
	{
		GameObject go = Go(name);
		go.transform.position = at;
		go.AddComponent<BoxCollider>().isTrigger = trigger;
		return go;
	}

	/// <summary>Every unset public GameObject field gets a hidden object named after it, and every unset
	/// AudioSource field a source, as the scene wires them.</summary>
	protected static T Wire<T>(T script) where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, Go(f.Name, false));
			else if (f.FieldType == typeof(AudioSource))
				f.SetValue(script, Go(f.Name).AddComponent<AudioSource>());
		return script;
	}

	protected static bool Gone(UnityEngine.Object obj) => obj == null;
}
