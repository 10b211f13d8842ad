// Stand-in for the Unity engine: the host's part that Unity's player does itself (the frame loop,
// input, invokes, coroutines, destroys and level loads). Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();

		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public float repeat;
			public long afterFrame;
		}

		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int? pendingLevel;
		static long frameCount;

		/// <summary>The last URL given to Application.OpenURL.</summary>
		public static string openedURL;

		/// <summary>Application.Quit was called.</summary>
		public static bool quitRequested;

		/// <summary>Input for the next frame: a touch in phase Began.</summary>
		public static void Touch(Vector2 screenPoint) => Input.queuedTouches.Add(new Touch { position = screenPoint, phase = TouchPhase.Began });

		/// <summary>Input for the next frame: a key down.</summary>
		public static void Press(KeyCode key) => Input.queuedKeys.Add(key);

		/// <summary>Input for the next frame: a mouse button down.</summary>
		public static void Click(int button) => Input.queuedButtons.Add(button);

		/// <summary>Runs frames until that much unscaled time has passed.</summary>
		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (double t = deltaTime / 2.0; t < seconds; t += deltaTime)
				Frame(deltaTime);
		}

		/// <summary>One frame, in Unity's order: input, Start, FixedUpdate, trigger contacts, Update, invokes
		/// and coroutines, delayed destroys, a pending level load, then the frame's input is cleared.</summary>
		public static void Frame(float deltaTime = 0.02f)
		{
			frameCount++;
			Time.unscaledDeltaTime = deltaTime;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.now += Time.deltaTime;
			Input.BeginFrame();
			foreach (MonoBehaviour b in Running().Where(b => !b.started).ToList())
				if (Runs(b)) { b.started = true; Call(b, "Start", null); }
			// FixedUpdate runs exactly once per frame here, with the frame's deltaTime; Unity runs
			// it on its own fixed timestep, zero or more times per frame.
			foreach (MonoBehaviour b in Running().Where(b => b.started).ToList())
				if (Runs(b)) Call(b, "FixedUpdate", null);
			Physics.Contacts();
			foreach (MonoBehaviour b in Running().Where(b => b.started).ToList())
				if (Runs(b)) Call(b, "Update", null);
			foreach (NavMeshAgent agent in scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<NavMeshAgent>().ToList())
				agent.Step();
			RunTimers();
			foreach (var d in destroys.Where(d => d.due <= Time.now + 1e-5).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.obj);
			}
			if (pendingLevel.HasValue)
			{
				// No scene content is loaded here: only the index and load time change, and
				// objects that are not kept are destroyed, whereas Unity would also create the new
				// level's objects.
				Application.loadedLevel = pendingLevel.Value;
				Time.levelLoaded = Time.now;
				pendingLevel = null;
				scene.Where(g => !Kept(g)).ToList().ForEach(DestroyNow);
			}
			Input.EndFrame();
		}

		/// <summary>An empty scene, time 0 and scale 1, no input, PlayerPrefs emptied in memory, and the
		/// audio listener, render settings and screen at their defaults.</summary>
		public static void Reset()
		{
			scene.ToList().ForEach(DestroyNow);
			timers.Clear();
			destroys.Clear();
			pendingLevel = null;
			frameCount = 0;
			Application.loadedLevel = 0;
			Time.now = 0;
			Time.levelLoaded = 0;
			Time.deltaTime = 0;
			Time.unscaledDeltaTime = 0;
			Time.timeScale = 1;
			Input.queuedTouches.Clear();
			Input.queuedKeys.Clear();
			Input.queuedButtons.Clear();
			Input.EndFrame();
			PlayerPrefs.Clear();
			AudioListener.volume = 1f;
			RenderSettings.ambientIntensity = 1f;
			RenderSettings.fogStartDistance = 0f;
			RenderSettings.fogEndDistance = 300f;
			Screen.width = 1280;
			Screen.height = 720;
			Screen.fullScreen = true;
			Screen.sleepTimeout = -2;
			Physics.Clear();
			openedURL = null;
			quitRequested = false;
		}

		internal static void LoadLevel(int index) => pendingLevel = index;

		/// <summary>Kept by DontDestroyOnLoad, or under one so kept.</summary>
		static bool Kept(GameObject g) => g.keepOnLoad || (g.transform.parent != null && Kept(g.transform.parent.gameObject));

		static IEnumerable<MonoBehaviour> Running() =>
			scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>();

		static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		internal static void Awaken(Component c)
		{
			if (c is MonoBehaviour b && !b.awoken && !b.destroyed)
			{
				b.awoken = true;
				Call(b, "Awake", null);
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name);
				methods[(type, name)] = m;
			}
			return m;
		}

		/// <summary>Calls a script's method by name, public or private, with or without the argument;
		/// one that returns IEnumerator runs as a coroutine.</summary>
		internal static bool Call(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null)
				return false;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			object result = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
			if (result is IEnumerator routine)
				StartCoroutine(b, routine);
			return true;
		}

		internal static bool Send(GameObject go, string name, object arg)
		{
			bool received = false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => !b.destroyed).ToList())
				received |= Call(b, name, arg);
			return received;
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat) =>
			timers.Add(new Timer { owner = owner, method = method, due = Time.now + time, repeat = repeat });

		internal static void CancelInvoke(MonoBehaviour owner, string method) =>
			timers.RemoveAll(t => t.owner == owner && t.method != null && (method == null || t.method == method));

		/// <summary>Runs the routine up to its first yield now, as Unity does.</summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Timer t = new Timer { owner = owner, routine = routine };
			if (Step(t))
				timers.Add(t);
			return new Coroutine();
		}

		static bool Step(Timer t)
		{
			if (!t.routine.MoveNext())
				return false;
			t.afterFrame = frameCount;
			// Any yield other than WaitForSeconds, including a nested Coroutine, resumes on the
			// next frame here; Unity waits for a nested coroutine to finish.
			t.due = t.routine.Current is WaitForSeconds w ? Time.now + w.seconds : double.MinValue;
			return true;
		}

		static void RunTimers()
		{
			foreach (Timer t in timers.ToList())
			{
				if (!timers.Contains(t))
					continue;
				if (t.owner == null)
				{
					timers.Remove(t);
					continue;
				}
				if (t.due > Time.now + 1e-5 || (t.routine != null && t.afterFrame >= frameCount))
					continue;
				// Coroutines keep running here while their GameObject is inactive; Unity stops a
				// script's coroutines when its GameObject is deactivated.
				if (t.routine != null)
				{
					if (!Step(t))
						timers.Remove(t);
					continue;
				}
				if (t.repeat > 0)
					t.due += t.repeat;
				else
					timers.Remove(t);
				if (!Call(t.owner, t.method, null))
					Debug.Log("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
			}
		}

		internal static void DestroyLater(Object obj, float t)
		{
			if (obj != null)
				destroys.Add((obj, Time.now + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj == null)
				return;
			if (obj is GameObject go)
			{
				go.destroyed = true;
				scene.Remove(go);
				go.components.ForEach(c => c.destroyed = true);
				scene.Where(g => ReferenceEquals(g.transform.parent, go.transform)).ToList().ForEach(DestroyNow);
			}
			else if (obj is Component c && !(c is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}
	}

	public static class Time
	{
		internal static double now;
		internal static double levelLoaded;
		public static float time => (float)now;
		public static float timeSinceLevelLoad => (float)(now - levelLoaded);
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>
	/// Only these keys exist, numbered in declaration order, unlike Unity's KeyCode with its many
	/// keys and fixed values.
	/// </summary>
	public enum KeyCode { Escape, F, I, O, T, U, Y }

	public static class Input
	{
		internal static readonly List<Touch> queuedTouches = new List<Touch>();
		internal static readonly HashSet<KeyCode> queuedKeys = new HashSet<KeyCode>();
		internal static readonly HashSet<int> queuedButtons = new HashSet<int>();
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly HashSet<int> buttons = new HashSet<int>();

		internal static void BeginFrame()
		{
			touches.AddRange(queuedTouches);
			keys.UnionWith(queuedKeys);
			buttons.UnionWith(queuedButtons);
			queuedTouches.Clear();
			queuedKeys.Clear();
			queuedButtons.Clear();
		}

		internal static void EndFrame()
		{
			touches.Clear();
			keys.Clear();
			buttons.Clear();
		}

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		/// <summary>
		/// An unknown key name gives false here; Unity throws an ArgumentException for it.
		/// </summary>
		public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode key) && keys.Contains(key);
		public static bool GetMouseButtonDown(int button) => buttons.Contains(button);
	}

	public enum SystemLanguage { English, Russian }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>From the LANG variable: ru… is Russian, anything else English.</summary>
		public static SystemLanguage systemLanguage =>
			(Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ru", StringComparison.Ordinal) ? SystemLanguage.Russian : SystemLanguage.English;

		/// <summary>At the end of this frame every GameObject not kept by DontDestroyOnLoad, nor under one so kept, goes.</summary>
		public static void LoadLevel(int index) => Host.LoadLevel(index);
		/// <summary>
		/// Only records the URL; Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) => Host.openedURL = url;
		/// <summary>
		/// Only sets a flag; Unity's player closes the application.
		/// </summary>
		public static void Quit() => Host.quitRequested = true;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
		public static bool fullScreen { get; set; } = true;
		public static int sleepTimeout { get; set; } = -2;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	public static class RenderSettings
	{
		public static float ambientIntensity { get; set; } = 1f;
		public static float fogStartDistance { get; set; } = 0f;
		public static float fogEndDistance { get; set; } = 300f;
	}
}
