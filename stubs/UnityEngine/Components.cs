// Stand-in for the Unity engine: plain components. No rendering, animation playback or audio
// output; each holds the state that the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public Color backgroundColor { get; set; }

		/// <summary>From the camera's position through the screen point, with the vertical field of view
		/// and the screen's aspect; the centre looks along the transform's forward axis.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			float x = (position.x / Screen.width * 2f - 1f) * tan * Screen.width / Screen.height;
			float y = (position.y / Screen.height * 2f - 1f) * tan;
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
		}
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
	}

	public class Material
	{
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		Material own;
		public bool enabled { get; set; } = true;

		/// <summary>One material per renderer.</summary>
		public Material material => own ??= new Material();

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.own = new Material { color = material.color };
			return copy;
		}
	}

	public class TextMesh : Component
	{
		public Color color { get; set; } = Color.white;
	}

	public class AudioSource : Behaviour
	{
		bool paused;
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }

		public void Play() { Live(); isPlaying = true; paused = false; }
		public void Pause() { Live(); paused = isPlaying; isPlaying = false; }
		public void UnPause() { Live(); isPlaying |= paused; paused = false; }
		public void Stop() { Live(); isPlaying = paused = false; }

		// As in Unity, a destroyed source can no longer be played, paused or stopped.
		void Live()
		{
			if (destroyed)
				throw new InvalidOperationException("The AudioSource " + name + " was destroyed and is still being used.");
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
	}

	public class ParticleSystem : Component
	{
		public int particleCount { get; private set; }
		public bool isPlaying { get; private set; } = true;
		public Color startColor { get; set; } = Color.white;
		public bool enableEmission { get; set; } = true;

		public void Emit(int count) => particleCount += count;
		public void Stop() => isPlaying = false;
	}
}
