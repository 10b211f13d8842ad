/*
 * Runs the closing sequence when the player enters the portal trigger. It starts the portal
 * animation and sound, disables player control and turns the camera toward lookAt_point. After 10
 * s it moves the camera forward, after 5 more it shows localised end text, and after 5 more it
 * freezes time and shows the end message.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class portal_trig : MonoBehaviour {

private GameObject playerCamera;
private FirstPersonController playerFPC;
private Animator portal_animator;
public float rotSpeed = 2;
private bool look_At_portal;
public GameObject lookAt_point;
private bool _go_to_portal;
public float fieldOfView_value = 10f;
private float _time;
public float timeOfChangeCamView = 6f;
public float moveSpeed = 0.5f;
public GameObject end_Text_RUS;
public GameObject end_Text_ENG;
public GameObject sound_portal_door;
public GameObject END_MESSAGE_RUS;
public GameObject END_MESSAGE_ENG;

	public void Start () {

	portal_animator = (Animator)GameObject.Find ("portal").GetComponent(typeof(Animator));
	playerCamera = GameObject.Find("Player_Camera");
	playerFPC = (FirstPersonController)GameObject.Find ("PLAYER").GetComponent(typeof(FirstPersonController));
	}


	public void Update () {

	if(look_At_portal)
	{
	playerFPC.enabled = false;
	// The factor rotSpeed * deltaTime closes a share of the remaining angle each frame, about 2 *
	// 0.016, or 3%, at 60 fps, so the turn eases out.
	playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation,
	Quaternion.LookRotation(lookAt_point.transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);
	}

	if(_go_to_portal)
	{
	// Moves along the camera's own forward axis at moveSpeed units per second.
	playerCamera.transform.Translate(Vector3.forward * Time.deltaTime * moveSpeed);
	}
	}

	public void OnTriggerEnter (Collider col) {

	if(col.gameObject.tag == "Player")
	{
	portal_animator.enabled = true;
	sound_portal_door.SetActive(true);
	look_At_portal = true;
	// Invoke uses scaled time, so the delays chain: 10 s, then GO_to_portal adds 5 s, then
	// END_text adds 5 s.
	Invoke("GO_to_portal", 10f);
	}

	}

public void GO_to_portal () {
	
	_go_to_portal = true;
	Invoke("END_text", 5f);

	}

public void END_text () {

	if(PlayerPrefs.GetString("Selected_Language") == "Russian")
	{
	end_Text_RUS.SetActive(true);
	}else{
	end_Text_ENG.SetActive(true);
	}
	Invoke("END", 5f);
	}

	public void END () {

	// A zero time scale halts all deltaTime-driven motion; the main-menu button restores it.
	Time.timeScale = 0;
	
if(PlayerPrefs.GetString("Selected_Language") == "Russian")
{
END_MESSAGE_RUS.SetActive(true);
}else{
END_MESSAGE_ENG.SetActive(true);
}
		
	}


}
