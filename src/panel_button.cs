/*
 * Handles taps on the panel button: each new touch raycasts 20 units from the player camera. A hit
 * on the object named button within 3 units toggles the rings' rotation, plays a click and pulses
 * the animator. A farther hit shows a localised too-far message for two seconds.
 */
using UnityEngine;

public class panel_button : MonoBehaviour {

	private RaycastHit hit;
	public GameObject TextTooFar_RUS;
	public GameObject TextTooFar_ENG;
	private final_puzzle _final_puzzle;
	private Camera cam;
	public bool button_ON;
	private Animator _button_animator;
	private AudioSource button_sound;


	public void Start () {

	// Scene objects named final_puzzle and Player_Camera must exist when this starts.
	_final_puzzle = (final_puzzle)GameObject.Find ("final_puzzle").GetComponent(typeof(final_puzzle));
	cam = (Camera)GameObject.Find ("Player_Camera").GetComponent(typeof(Camera));
	_button_animator = (Animator)GetComponent(typeof(Animator));
	button_sound = (AudioSource)GetComponent(typeof(AudioSource));
	}
	
	public void Update () {

for(var t=0; t<Input.touchCount; t++)			//определение количества тачей и запуск цикла
{

	//ТАЧ НАЧАЛ ДВИГАТЬСЯ////////////////////////////////////////////////////////////
	if(Input.GetTouch(t).phase == TouchPhase.Began && Physics.Raycast(cam.ScreenPointToRay(Input.GetTouch(t).position), out hit, 20))
	{

		if(hit.collider.gameObject.name == "button")
		{
		// Hits between 3 and 20 units show the too-far text instead of pressing.
		if(hit.distance <= 3)
		{
		if(button_ON == false)
		{
		button_ON = true;
		_final_puzzle.startRot = false;
		}
		else
		{
		button_ON = false;
		// Turning off restarts rotation only before the portal opens; after that the rings stay
		// stopped.
		if(_final_puzzle.portal == false)
		{
		_final_puzzle.startRot = true;
		}
		}

		button_sound.Play();
		_button_animator.SetBool("buttonOnOff", true);
		// The animator flag stays true for 0.2 s, then Button_Off clears it.
		Invoke("Button_Off", 0.2f);
		}	

		else
		{
		if(PlayerPrefs.GetString("Selected_Language") == "Russian")
		{
		TextTooFar_RUS.SetActive(true);
		}else{
		TextTooFar_ENG.SetActive(true);
		}
		Invoke("TextTooFarOff", 2f);
		}
		}

	}//ЗАВЕРШЕНИЕ КАСАНИЯ
}//завершение цикла Input.touchCount
}//Update

	public void TextTooFarOff()
	{
	TextTooFar_RUS.SetActive(false);
	TextTooFar_ENG.SetActive(false);
	}

public void Button_Off()
{
_button_animator.SetBool("buttonOnOff", false);
}

}
