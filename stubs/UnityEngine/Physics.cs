// Stand-in for the Unity engine: physics and navigation types (declared; contacts and ray casts
// come with the next step).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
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

	public class ControllerColliderHit
	{
		public Collider collider { get; }
		public Vector3 moveDirection { get; }
	}

	public struct LayerMask
	{
		public static int NameToLayer(string layerName) => 0;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask = -1)
		{
			hitInfo = default;
			return false;
		}

		internal static void Contacts() { }
		internal static void Clear() { }
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed { get; set; } = 3.5f;
		public bool SetDestination(Vector3 target) => true;
		public void Stop() { }
		internal void Step() { }
	}
}
