// Stand-in for the Unity engine: the UI package and the Standard Assets that the scripts use.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
	}

	public class Image : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Toggle : Behaviour
	{
		public bool isOn { get; set; }
	}
}

namespace UnityStandardAssets.Characters.FirstPerson
{
	/// <summary>The scripts only switch it on and off; the host moves the player's transform itself.</summary>
	public class FirstPersonController : MonoBehaviour { }
}

// The scripts import these two namespaces and use nothing from them. An empty namespace leaves no
// trace in the assembly, so each holds one internal type that only makes the `using` resolve.
namespace UnityStandardAssets.ImageEffects { class Namespace { } }

namespace Boo.Lang { class Namespace { } }
