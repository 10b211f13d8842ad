/*
 * Fades this object's TextMesh from black to red over duration seconds, starting testValueTimer
 * seconds after Start; both default to 5.
 */
using System;
using UnityEngine;
[Serializable]
public class textCD : UnityEngine.MonoBehaviour
{
	private TextMesh _textCD;

	public bool textCD_On;

	public float testValueTimer;

	public float duration;

	private float t;

	public textCD()
	{
		testValueTimer = 5f;
		duration = 5f;
	}

	public virtual void Start()
	{
		_textCD = (TextMesh)GetComponent(typeof(TextMesh));
		Invoke("TextCD_On_TEST", testValueTimer);
	}

	public virtual void Update()
	{
		if (textCD_On)
		{
			// Color.Lerp clamps t at 1, so the text stays red while t keeps growing.
			_textCD.color = Color.Lerp(Color.black, Color.red, t);
			t += Time.deltaTime / duration;
		}
	}

	public virtual void FixedUpdate()
	{
	}

	public virtual void TextCD_On_TEST()
	{
		textCD_On = true;
	}
}
