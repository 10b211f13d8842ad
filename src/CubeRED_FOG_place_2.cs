using UnityEngine;

/// <summary>
/// Holds the state for the second cube place; _cubeRED_OnHand is set from CubeRED_FOG_place_1 when
/// the cube is picked up.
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

	public virtual void TextTooFarOff (){
		
		TextTooFar_RUS.SetActive (false);
		TextTooFar_ENG.SetActive (false);
		
	}
}
