using System;
using UnityEngine;
[Serializable]
public class _LoadLevel : MonoBehaviour
{
	/// <summary>
	/// Debug keys T, Y, U, I, O load build indices 0 to 4.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.T))
		{
			Application.LoadLevel(0);
		}
		if (Input.GetKeyDown(KeyCode.Y))
		{
			Application.LoadLevel(1);
		}
		if (Input.GetKeyDown(KeyCode.U))
		{
			Application.LoadLevel(2);
		}
		if (Input.GetKeyDown(KeyCode.I))
		{
			Application.LoadLevel(3);
		}
		if (Input.GetKeyDown(KeyCode.O))
		{
			Application.LoadLevel(4);
		}
	}
}
