/*
 * Button handler that quits the application; the call has no effect in the editor.
 */
using System;
using UnityEngine;
[Serializable]
public class quitGame : MonoBehaviour
{
	public virtual void QuitGame()
	{
		Application.Quit();
	}
}
