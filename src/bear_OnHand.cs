/*
 * Controls the bear held in hand. Start sets BEAR_ON_HAND on the camera's melody component.
 * Tapping the bear-layer object named bear_OnHand shows the eyes and plays the melody for 3
 * seconds, and staying within pictureDist of any of the three pictures keeps the eyes on. Once
 * destroyThis is set, the object is destroyed 2 seconds later.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class bear_OnHand : MonoBehaviour
{
	public GameObject eyes;
	private GameObject playerCamera;
	private RaycastHit hit;
	public GameObject picture_1;
	public GameObject picture_2;
	public GameObject picture_3;
	public float pictureDist = 1f;
	public bool destroyThis;
	// sounds
	public AudioSource _melody;
	public bool DOOR_ON_2;

	public virtual void Start()
	{
      playerCamera = GameObject.Find("Player_Camera"); 
      playerCamera.GetComponent<melody>().BEAR_ON_HAND = true;
	}

	public virtual void Update()
	{
		if(destroyThis)
			Destroy(gameObject, 2);
		for (int t = 0; t < Input.touchCount; t++){ 
			if(Input.GetTouch(t).phase == TouchPhase.Began){  
				// Only the first hit within 20 units on the bear layer counts, and that object
				// must carry exactly this name.
				int layerMask = 1 << LayerMask.NameToLayer("bear") ;
				Ray ray = playerCamera.GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(t).position);
				if(Physics.Raycast(ray, out hit, 20, layerMask) && (hit.collider.gameObject.name == "bear_OnHand")){
					eyes.SetActive(true);
					_melody.Play();
					// If a picture is within range in this or a later frame, the checks below
					// cancel this 3-second call and queue a 2-second one instead.
					Invoke("Eyes_Off", 3);
				}
			}
		}
		// While within pictureDist of a picture, the eyes are turned on every frame and the
		// pending Eyes_Off call is queued again, so they stay on until 2 s after leaving.
		if(Vector3.Distance(transform.position, picture_1.transform.position) <= pictureDist){
			eyes.SetActive(true);
			CancelInvoke("Eyes_Off");
			Invoke("Eyes_Off", 2);
		}
		if(Vector3.Distance(transform.position, picture_2.transform.position) <= pictureDist){
			eyes.SetActive(true);
			CancelInvoke("Eyes_Off");
			Invoke("Eyes_Off", 2);
		}
		if(Vector3.Distance(transform.position, picture_3.transform.position) <= pictureDist){
			eyes.SetActive(true);
			CancelInvoke("Eyes_Off");
			Invoke("Eyes_Off", 2);
		}
	}

	public virtual void Eyes_Off()
	{
		eyes.SetActive(false);
	}
}
