using UnityEngine;

/// <summary>
/// The second cube place: the held cube is placed here, which opens the window; _cubeRED_OnHand is
/// set from CubeRED_FOG_place_1 when the cube is picked up.
/// </summary>
[System.Serializable]
public class CubeRED_FOG_place_2 : MonoBehaviour {
	
	RaycastHit hit;

	public GameObject CubeRED_2;
	public GameObject trig_of_window;
	public GameObject Particles_cubRED_place_2;
	
	public bool windowOpen;
	
	public bool _cubeRED_OnHand;

	public GameObject cubeRED_OnHAND;

	public GameObject TextTooFar_RUS;
	public GameObject TextTooFar_ENG;
	
	
	Camera playerCamera;
	
	player_fogRoom _player_fogRoom;
	
	public GameObject aliens;

	public AudioSource sound_cube_2;

	public GameObject sound_CUBE_OFF_point;

	public GameObject sound_SUN;

	// Use this for initialization
	public virtual void Start () {
		
		playerCamera = GameObject.Find ("Player_Camera").GetComponent(typeof(Camera)) as Camera;
		
		_player_fogRoom = GameObject.Find("Player_Camera").GetComponent(typeof(player_fogRoom)) as player_fogRoom;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// The particles mark this place while the cube is held.
		if (_cubeRED_OnHand)
			Particles_cubRED_place_2.SetActive (true);
		else
			Particles_cubRED_place_2.SetActive (false);
		
		for(var t = 0; t < Input.touchCount; t ++){
			
			if (Input.GetTouch (t).phase == TouchPhase.Began) {
				
				Ray ray = playerCamera.ScreenPointToRay (Input.GetTouch (t).position);
				
				// Only the held cube can be placed, from within 1.5 units; a farther tap shows the
				// "too far" text.
				if (Physics.Raycast (ray, out hit, 100) && hit.collider.gameObject.name == "CubeRED_PLACE_2" && _cubeRED_OnHand) {

					if (hit.distance <= 1.5f) {
						
						sound_cube_2.Play();
						sound_SUN.SetActive(true);
						sound_CUBE_OFF_point.SetActive(false);
						
						_cubeRED_OnHand = false;
						
						CubeRED_2.SetActive(true);
						
						cubeRED_OnHAND.SetActive(false);
						
						// The open window's trigger is the way out of the room.
						windowOpen = true;
						trig_of_window.SetActive(true);
						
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

	public virtual void TextTooFarOff (){
		
		TextTooFar_RUS.SetActive (false);
		TextTooFar_ENG.SetActive (false);
		
	}
}
