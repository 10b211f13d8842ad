/*
 * Lets the carried red cube be put into, and taken back from, the black door place. Each frame,
 * the particles here mirror the shared cubeRED_OnHand flag on the camera's playerScript, and
 * blackDoor is shown exactly while blackDoorOpen is true. A close tap on CubeRED_PLACE_2 with the
 * cube in hand places it and shows CubeRED_2. A close tap with the door open and empty hands takes
 * it back. Taps from beyond 1.5 units show the "too far" text instead.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class cubeRed_place_2_trig : MonoBehaviour
{
	private RaycastHit hit;
	public GameObject CubeRED_2; 
	public GameObject blackDoor;
	public GameObject Particles_cubRED_place_2;
	public bool blackDoorOpen;
	public GameObject TextTooFar_RUS;
	public GameObject TextTooFar_ENG;
	private Camera playerCamera;
	private playerScript _playerScript; 
	public AudioSource sound_cube_1;
	public AudioSource sound_cube_2;

	public virtual void Start()
	{
		playerCamera = (Camera) GameObject.Find("Player_Camera").GetComponent(typeof(Camera));
		_playerScript = (playerScript) GameObject.Find("Player_Camera").GetComponent(typeof(playerScript));
	}

	public virtual void Update()
	{
		if(_playerScript.cubeRED_OnHand)
			Particles_cubRED_place_2.SetActive(true);
		else
			Particles_cubRED_place_2.SetActive(false);
		for (int t = 0; t < Input.touchCount; t++)
		{ 
			if(Input.GetTouch(t).phase == TouchPhase.Began)
			{ 
				Ray ray = playerCamera.ScreenPointToRay(Input.GetTouch(t).position);
				if(Physics.Raycast(ray, out hit, 100) && (hit.collider.gameObject.name == "CubeRED_PLACE_2"))
				{ // положили рсгикуб в черную дверь
					// If neither branch matches, for example with empty hands and the door closed,
					// the tap does nothing, not even the "too far" text.
					if(_playerScript.cubeRED_OnHand && !blackDoorOpen)
					{
						if (hit.distance > 1.5)
						{
							if(PlayerPrefs.GetString ("Selected_Language") == "Russian")
								TextTooFar_RUS.SetActive(true);
							else
								TextTooFar_ENG.SetActive(true);
							Invoke("TextTooFarOff", 2);
						}
						else
						{
							sound_cube_2.Play();
							// The door state is applied at the end of this same Update, so the
							// door appears in the frame of the tap.
							blackDoorOpen = true;
							_playerScript.cubeRED_OnHand = false;
							CubeRED_2.SetActive(true);
						}
					}
					// взяли рсгикуб обратно
					else if(blackDoorOpen && !_playerScript.cubeRED_OnHand){
						if (hit.distance > 1.5)
						{
							if(PlayerPrefs.GetString ("Selected_Language") == "Russian")
								TextTooFar_RUS.SetActive(true);
							else
								TextTooFar_ENG.SetActive(true);
							Invoke("TextTooFarOff", 2);
						}
						else{
							sound_cube_1.Play();
							CubeRED_2.SetActive(false);
							_playerScript.cubeRED_OnHand = true; 
							blackDoorOpen = false;
						}
					}
				}
			}
		}
		// дверь
		if(blackDoorOpen)
			blackDoor.SetActive(true);
		else
			blackDoor.SetActive(false);
	}

	public virtual void FixedUpdate()
	{
	}

	public virtual void TextTooFarOff()
	{
		TextTooFar_RUS.SetActive(false);
		TextTooFar_ENG.SetActive(false);
	}
}
