/*
 * Switches the dark room to the red room when the player taps the switch from close up. A touch
 * that hits the object named switch within 1.5 units hides the renderers of this object and of
 * dark_room_1 and enables the player's animator. Half a second later EnabledRedRoom shows RedRoom,
 * sets the camera background, stops the animator, hides the ghost and destroys DarkRoom. Farther
 * taps, up to the 20-unit ray, show TextTooFar for 2 seconds.
 */
using UnityEngine;

[System.Serializable]
public class redSwitch : MonoBehaviour {
	
	RaycastHit hit;

	public GameObject DarkRoom;
	public GameObject RedRoom;
	public GameObject ghost;
	public GameObject dark_room_1;

	public Color _backgroundColor;

	public GameObject TextTooFar;


	GameObject _player;
	
	Animator playerAnimator;
	GameObject playerCamera;
	
	Camera _camera;
	
	
	// Use this for initialization
	public virtual void Start () {
		
		_player = GameObject.Find("PLAYER");
		playerCamera = GameObject.Find ("Player_Camera");

		_camera = GameObject.Find ("Player_Camera").GetComponent<Camera>();
		
		playerAnimator = GameObject.Find("PLAYER").GetComponent(typeof(Animator)) as Animator;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		for(var t = 0; t < Input.touchCount; t ++){
			
			if (Input.GetTouch (t).phase == TouchPhase.Began) {
				
				Ray ray = (playerCamera.GetComponent(typeof(Camera)) as Camera).ScreenPointToRay (Input.GetTouch (t).position);
				
				if (Physics.Raycast (ray, out hit, 20) && hit.collider.gameObject.name == "switch") {

					if (hit.distance <= 1.5f) {

						GetComponent<Renderer>().enabled = false;
						dark_room_1.GetComponent<Renderer>().enabled = false;

						playerAnimator.enabled = true;
						
						Invoke ("EnabledRedRoom", 0.5f);
						
						
					} else {
						
						TextTooFar.SetActive (true);
						Invoke ("TextTooFarOff", 2);
			
					}
				}
			}
		}
	}


	public virtual void TextTooFarOff (){

		TextTooFar.SetActive (false);

	}


	public virtual void EnabledRedRoom(){
		
		RedRoom.SetActive(true);
		
		_camera.backgroundColor = _backgroundColor;

		// The animator runs only for the 0.5 s between the tap and this call.
		playerAnimator.enabled = false;

		ghost.SetActive(false);
		
		Destroy(DarkRoom);
		
	}
}
