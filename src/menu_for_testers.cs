/*
 * Tester panel: button handlers flip TEST_menuOn and fps_ON, Update mirrors both every frame onto
 * the panel canvas and the FPS counter object, and the other buttons load scenes 1 to 6 by build
 * index.
 */
using System;
using UnityEngine;
[Serializable]
public class menu_for_testers : MonoBehaviour
{
	public GameObject FPS_counter;

	public bool TEST_menuOn;

	public GameObject Canvas_menu_for_testers;

	public bool fps_ON;

	public virtual void Start()
	{
		// Forces the panel hidden at start whatever the Inspector value; fps_ON keeps its
		// serialized value.
		TEST_menuOn = false;
	}

	public virtual void Update()
	{
		if (TEST_menuOn)
		{
			Canvas_menu_for_testers.SetActive(true);
		}
		else
		{
			Canvas_menu_for_testers.SetActive(false);
		}
		if (fps_ON)
		{
			FPS_counter.SetActive(true);
		}
		else
		{
			FPS_counter.SetActive(false);
		}
	}

	public virtual void TEST_menu_On()
	{
		if (!TEST_menuOn)
		{
			TEST_menuOn = true;
		}
		else
		{
			TEST_menuOn = false;
		}
	}

	public virtual void Show_FPS()
	{
		if (!fps_ON)
		{
			fps_ON = true;
		}
		else
		{
			fps_ON = false;
		}
	}

	public virtual void LoadLevel_1()
	{
		Application.LoadLevel(1);
	}

	public virtual void LoadLevel_2()
	{
		Application.LoadLevel(2);
	}

	public virtual void LoadLevel_3()
	{
		Application.LoadLevel(3);
	}

	public virtual void LoadLevel_4()
	{
		Application.LoadLevel(4);
	}

	public virtual void LoadLevel_5()
	{
		Application.LoadLevel(5);
	}

	public virtual void LoadLevel_6()
	{
		Application.LoadLevel(6);
	}

	/// <summary>
	/// Hides the panel but leaves fps_ON as it is, so the counter stays shown or hidden.
	/// </summary>
	public virtual void Back_to_Game()
	{
		TEST_menuOn = false;
	}
}
