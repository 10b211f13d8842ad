using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class start_background : MonoBehaviour
{
	public Image Start_background;
	public Text Start_Text;
	public Color Color_RED;
	public Color Color_0;
	public Color Color_Black;
	public Color Color_Black_0;
	public float speed_color = 0.1f;
	public virtual void Start()
	{
	}

	/// <summary>
	/// Fades from red and black to the transparent colours over 1/speed_color seconds of game time
	/// since the level loaded, e.g. 10 s at 0.1; that time stops at the time scale of 0 set by the
	/// menu, so the fade waits until time resumes.
	/// </summary>
	public virtual void Update()
	{
		Start_background.color = Color.Lerp(Color_RED,Color_0,Time.timeSinceLevelLoad*speed_color);
		Start_Text.color = Color.Lerp(Color_Black,Color_Black_0,Time.timeSinceLevelLoad*speed_color);
	}
}
