/*
 * Plays a door scene when an object tagged Player enters this trigger. The door sound plays and
 * the door animator starts. For 6.5 seconds, Update keeps the first-person controller off, turns
 * the camera toward target and narrows its view. DestroyTrig then restores control and a 60-degree
 * view, enables the camera's melody component, shows the s3 hint when dif_level is 0, and removes
 * the trigger.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class door_trig_barabashka : MonoBehaviour
{
	public GameObject door;
	private Animator doorAnimator;
	private FirstPersonController playerFPC;
	private GameObject playerCamera;
	public Transform target;
	public float rotSpeed = 3f;
	public bool lookAtDoor;
	public float fieldOfView_value = 20f;
	private float _time;
	public float timeOfChangeCamView = 6f;
	// sounds
	public AudioSource sound_door;
	public GameObject hint_s3;
	public GameObject hint_s3_RUS_text;
	public GameObject hint_s3_ENG_text;

	public virtual void Start()
	{
		playerFPC = (FirstPersonController) GameObject.Find("PLAYER").GetComponent(typeof(FirstPersonController));
		playerCamera = GameObject.Find("Player_Camera"); 
		doorAnimator = (Animator) door.GetComponent(typeof(Animator));
	}

	public virtual void Update()
	{
		if(lookAtDoor){
			playerFPC.enabled = false;
			// Each frame, Slerp closes a fixed share of the remaining angle, about 5% at 60 fps
			// with rotSpeed 3, so the turn eases in.
			playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation, Quaternion.LookRotation(target.transform.position - playerCamera.transform.position), rotSpeed*Time.deltaTime);
			// With the defaults, _time reaches 1 after 6 s, taking the view from 60 to 20 just
			// before the 6.5 s call ends the scene.
			playerCamera.GetComponent<Camera>().fieldOfView = Mathf.Lerp(60, fieldOfView_value, _time);
			_time += Time.deltaTime / timeOfChangeCamView;
		}else{
			playerCamera.GetComponent<Camera>().fieldOfView = 60;
		}
	}

	public virtual void OnTriggerEnter( Collider hit  )
	{
		if(hit.gameObject.tag == "Player"){
			sound_door.Play();
			doorAnimator.enabled = true;
			lookAtDoor = true;
			Invoke("DestroyTrig", 6.5f);
		}
	}

	public virtual void DestroyTrig()
	{
		doorAnimator.enabled = false;
		lookAtDoor = false;
		playerFPC.enabled = true;
		playerCamera.GetComponent<Camera>().fieldOfView = 60;
		playerCamera.GetComponent<melody>().enabled = true;
		// The start menu stores 0 when the easy toggle is on.
		if (PlayerPrefs.GetInt("dif_level") == 0){
			hint_s3.SetActive(true);
			if(PlayerPrefs.GetString("Selected_Language") == "Russian")
				hint_s3_RUS_text.SetActive(true);
			else
				hint_s3_ENG_text.SetActive(true);
		}
		Destroy(gameObject);
	}
}
