/*
 * Lets the player pick up the red cube by tapping its first place from close range. A touch that
 * begins on CubeRED_PLACE_1 within 1.5 units flags CubeRED_FOG_place_2 so that place accepts the
 * cube, swaps the placed cube for the held one, wakes the aliens and removes this object. A
 * farther tap shows a "too far" text for 2 seconds.
 */
using UnityEngine;

[System.Serializable]
public class CubeRED_FOG_place_1 : MonoBehaviour {
	
	RaycastHit hit;
	
	public GameObject CubeRED_1;	
	public GameObject cubeRED_OnHAND;

	public GameObject TextTooFar_RUS;
	public GameObject TextTooFar_ENG;
	
	
	Camera playerCamera;
	
	CubeRED_FOG_place_2 _CubeRED_FOG_place_2;

	public GameObject aliens;

	public AudioSource sound_cube_1;
	public AudioSource sound_CUBE_OFF_point;

	public GameObject GENERAL_SCRIPTS;

	// Use this for initialization
	public virtual void Start () {
		
		playerCamera = GameObject.Find ("Player_Camera").GetComponent(typeof(Camera)) as Camera;
		// Holds the second place's script, whose _cubeRED_OnHand flag is set here on pickup.
		_CubeRED_FOG_place_2 = GameObject.Find ("CubeRED_PLACE_2").GetComponent(typeof(CubeRED_FOG_place_2)) as CubeRED_FOG_place_2;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		for(var t = 0; t < Input.touchCount; t ++){
			
			if (Input.GetTouch (t).phase == TouchPhase.Began) {
				
				Ray ray = playerCamera.ScreenPointToRay (Input.GetTouch (t).position);
				
				// The ray reaches 100 units, but only the 1.5-unit check below lets the pickup
				// through.
				if (Physics.Raycast (ray, out hit, 100) && hit.collider.gameObject.name == "CubeRED_PLACE_1") {

					if (hit.distance <= 1.5f) {
						
						GENERAL_SCRIPTS.SendMessage("Hint_2_s4_ON");
						
						sound_cube_1.Play();
						sound_CUBE_OFF_point.Play();
						
						_CubeRED_FOG_place_2._cubeRED_OnHand = true;
						
						CubeRED_1.SetActive(false);
						
						cubeRED_OnHAND.SetActive(true);
						
						aliens.SetActive(true);
						
						// Removing this object stops any further pickups from this place.
						Destroy(gameObject);

						
					} else {

						if (PlayerPrefs.GetString ("Selected_Language") == "Russian")
							TextTooFar_RUS.SetActive (true);
						else
							TextTooFar_ENG.SetActive (true);
						
						Invoke ("TextTooFarOff", 2);
					
					}
				}
			}
		}
	}
	
	
	public virtual void FixedUpdate () {
		
	}

	
	public virtual void TextTooFarOff (){
		
		TextTooFar_RUS.SetActive (false);
		TextTooFar_ENG.SetActive (false);
		
	}
}
