/*
 * For each of DontDestroyCanvas, DontDestroyControls and DontDestroyPlayer, loading level 2 must
 * destroy an ordinary object but keep the marked object and its child. A second object with the
 * same name and script must then be destroyed while the first survives.
 */
using System;
using UnityEngine;
using Xunit;

public class KeptTests : SceneTest
{
	[Fact]
	public void J5_KeptAcrossLevels()
	{
		foreach (Type kept in new[] { typeof(DontDestroyCanvas), typeof(DontDestroyControls), typeof(DontDestroyPlayer) })
		{
			GameObject first = Go(kept.Name);
			first.AddComponent(kept);
			GameObject child = Go(kept == typeof(DontDestroyPlayer) ? "Player_Camera" : "panel");
			child.transform.parent = first.transform;
			GameObject levelObject = Go("level object");
			Application.LoadLevel(2);
			Host.Frame();
			Assert.True(Gone(levelObject));
			Assert.False(Gone(child));
			GameObject copy = Go(kept.Name);
			copy.AddComponent(kept);
			Host.Frame();
			Assert.True(Gone(copy));
			Assert.False(Gone(first));
		}
	}
}
