// Stand-in for the Unity engine: physics and navigation. Colliders are axis-aligned boxes around
// their transform's position; agents walk straight to their destination.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();

		internal Vector3 min => transform.position - ((BoxCollider)this).size / 2f;
		internal Vector3 max => transform.position + ((BoxCollider)this).size / 2f;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
		public Vector3 point { get; internal set; }
	}

	/// <summary>What a character controller ran into; the host creates it for OnControllerColliderHit.</summary>
	public class ControllerColliderHit
	{
		public ControllerColliderHit(Collider collider, Vector3 moveDirection)
		{
			this.collider = collider;
			this.moveDirection = moveDirection;
		}

		public Collider collider { get; }
		public Vector3 moveDirection { get; }
	}

	public struct LayerMask
	{
		static readonly Dictionary<string, int> layers = new Dictionary<string, int> { ["Default"] = 0 };

		/// <summary>"Default" is 0; any other name gets the next free user layer from 8, the same every time.</summary>
		public static int NameToLayer(string layerName)
		{
			if (!layers.TryGetValue(layerName, out int layer))
				layers[layerName] = layer = 7 + layers.Count;
			return layer;
		}
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Live() =>
			Host.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>().ToList();

		/// <summary>The nearest box of an active collider on a layer in the mask that the ray enters
		/// within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask = -1)
		{
			hitInfo = default;
			float nearest = float.MaxValue;
			foreach (Collider c in Live().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
			{
				float enter = float.MinValue, exit = float.MaxValue;
				Vector3 lo = c.min, hi = c.max;
				for (int axis = 0; axis < 3; axis++)
				{
					float o = Axis(ray.origin, axis), d = Axis(ray.direction, axis);
					if (Math.Abs(d) < 1e-7f)
					{
						if (o < Axis(lo, axis) || o > Axis(hi, axis))
							exit = float.MinValue;
						continue;
					}
					float t1 = (Axis(lo, axis) - o) / d, t2 = (Axis(hi, axis) - o) / d;
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter >= 0f && enter <= exit && enter <= maxDistance && enter < nearest)
				{
					nearest = enter;
					hitInfo = new RaycastHit { collider = c, distance = enter, point = ray.origin + ray.direction * enter };
				}
			}
			return hitInfo.collider != null;
		}

		static float Axis(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 alo = a.min, ahi = a.max, blo = b.min, bhi = b.max;
			return alo.x < bhi.x && blo.x < ahi.x && alo.y < bhi.y && blo.y < ahi.y && alo.z < bhi.z && blo.z < ahi.z;
		}

		/// <summary>Trigger contacts for the frame: Enter on the first overlapping frame, Stay after, Exit
		/// when they part, sent to both GameObjects with the other collider.</summary>
		internal static void Contacts()
		{
			List<Collider> live = Live();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if ((live[i].isTrigger || live[j].isTrigger) && live[i].gameObject != live[j].gameObject && Overlap(live[i], live[j]))
						now.Add((live[i], live[j]));
			foreach ((Collider a, Collider b) in now)
				Both(a, b, touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach ((Collider a, Collider b) in touching.Where(p => !now.Contains(p) && p.Item1 && p.Item2).ToList())
				Both(a, b, "OnTriggerExit");
			touching = now;
		}

		static void Both(Collider a, Collider b, string message)
		{
			Host.Send(a.gameObject, message, b);
			Host.Send(b.gameObject, message, a);
		}

		internal static void Clear() => touching.Clear();
	}

	/// <summary>Moves its transform straight toward the destination by speed × deltaTime each frame,
	/// until it is there or stopped.</summary>
	public class NavMeshAgent : Behaviour
	{
		Vector3? destination;
		bool stopped;

		public float speed { get; set; } = 3.5f;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		public void Stop() => stopped = true;

		internal void Step()
		{
			if (!enabled || stopped || destination == null)
				return;
			Vector3 way = destination.Value - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? destination.Value : transform.position + way.normalized * step;
		}
	}
}
