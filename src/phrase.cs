/*
 * Fades a UI text in from color_0 to color_1, starts fading it back after display_duration seconds
 * (fade-in included), then destroys the object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class phrase : MonoBehaviour {

	private Text phrase_text;
	public int phrase_Switch_INT;
	public float display_duration = 5;
	public float speed_alfa_ON_OFF = 4;
	private float t_ON;
	private float t_OFF;
	public Color color_1;
	public Color color_0;

	public IEnumerator Start () {

	phrase_text = GetComponent<Text>();
	phrase_Switch_INT = 1;
	yield return new WaitForSeconds (display_duration);
	phrase_Switch_INT = 2;
	// Destroy waits exactly as long as the fade-out takes, since t grows by deltaTime /
	// speed_alfa_ON_OFF and reaches 1 after that many seconds.
	Destroy(gameObject, speed_alfa_ON_OFF);

	}

	public void Update () {

	if(phrase_Switch_INT == 1)
	{
	phrase_text.color = Color.Lerp(color_0, color_1, t_ON);
	// With the default 4, t is 0.5 after 2 s; Lerp clamps t once it is past 1.
	t_ON += Time.deltaTime / speed_alfa_ON_OFF;	
	}

	if(phrase_Switch_INT == 2)
	{
	phrase_text.color = Color.Lerp(color_1, color_0, t_OFF);
	t_OFF += Time.deltaTime / speed_alfa_ON_OFF;	
	}	
	}
	

}
