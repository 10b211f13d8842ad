/*
 * Runs a timed ending from Start: the camera background turns backgroundColor_Black at 102 s, a
 * text appears and fades black to white over 5 s from 104 s, the background fades black to white
 * over 3 s from 111 s, and scene 2 loads at 114 s.
 */
using System;
using UnityEngine;
[Serializable]
public class backgroundAndText_Change : UnityEngine.MonoBehaviour
{
	public float time_Black;

	public float time_WhiteLerp;

	public bool backWhiteLerp;

	public float time_LoadLevel_1;

	public Color backgroundColor_Black;

	private float t;

	private float t_White;

	public GameObject Text_CD_Obj;

	private TextMesh _textCD;

	public float textOn_Time;

	public bool textCD_On;

	public float text_color_Lerp_duration;

	public float back_color_Lerp_duration;

	public GameObject cam1;

	public backgroundAndText_Change()
	{
		time_Black = 102f;
		time_WhiteLerp = 111f;
		time_LoadLevel_1 = 114f;
		textOn_Time = 104f;
		text_color_Lerp_duration = 5f;
		back_color_Lerp_duration = 3f;
	}

	public virtual void Start()
	{
		Invoke("Background_Black", time_Black);
		Invoke("Background_White", time_WhiteLerp);
		Invoke("LoadLevel_1", time_LoadLevel_1);
		_textCD = (TextMesh)Text_CD_Obj.GetComponent(typeof(TextMesh));
		Invoke("TextCD_On", textOn_Time);
	}

	public virtual void Update()
	{
		if (textCD_On)
		{
			// t is never clamped, but Color.Lerp clamps it to 1, so the text stays white once the
			// fade is over.
			_textCD.color = Color.Lerp(Color.black, Color.white, t);
			t += Time.deltaTime / text_color_Lerp_duration;
		}
		// Starts from pure black rather than backgroundColor_Black, so the colour set at 102 s
		// jumps to black when this fade begins.
		if (backWhiteLerp)
		{
			((Camera)cam1.GetComponent(typeof(Camera))).backgroundColor = Color.Lerp(Color.black, Color.white, t_White);
			t_White += Time.deltaTime / back_color_Lerp_duration;
		}
	}

	public virtual void Background_Black()
	{
		((Camera)cam1.GetComponent(typeof(Camera))).backgroundColor = backgroundColor_Black;
	}

	public virtual void Background_White()
	{
		backWhiteLerp = true;
	}

	public virtual void LoadLevel_1()
	{
		Application.LoadLevel(2);
	}

	public virtual void TextCD_On()
	{
		Text_CD_Obj.SetActive(true);
		textCD_On = true;
	}
}
