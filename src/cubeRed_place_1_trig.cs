/*
 * Toggles the red cube at its first place through taps cast from the player camera. A tap on
 * CubeRED_PLACE_1 from beyond 1.5 units shows the "too far" text for 2 seconds. A closer tap takes
 * the cube, which hides CubeRED_1, sets cubeRED_OnHand on the camera's playerScript and shows the
 * particles. A later close tap puts the cube back, but only while that flag is still set.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class cubeRed_place_1_trig : MonoBehaviour
{
	private RaycastHit hit;
	public GameObject Particles_cubRED_place_1; 
	public GameObject CubeRED_1;
	public bool cubeIsNotInPlace;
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
		for (int t = 0; t < Input.touchCount; t++){ 
			if(Input.GetTouch(t).phase == TouchPhase.Began){ 
				Ray ray = playerCamera.ScreenPointToRay(Input.GetTouch(t).position);
				// The ray has no layer mask and reaches 100 units, so the first collider of any
				// layer along it must be the place itself.
				if(Physics.Raycast(ray, out hit, 100) && (hit.collider.gameObject.name == "CubeRED_PLACE_1")){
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
						if(!cubeIsNotInPlace){
							sound_cube_1.Play();
							CubeRED_1.SetActive(false);
							_playerScript.cubeRED_OnHand = true;
							cubeIsNotInPlace = true;
							Particles_cubRED_place_1.SetActive(true);
						}else{
							// cubeRed_place_2_trig clears this shared flag when the cube goes into
							// the black door, so the cube cannot come back here until it is taken
							// out there.
							if(_playerScript.cubeRED_OnHand){
								sound_cube_2.Play();
								CubeRED_1.SetActive(true);
								_playerScript.cubeRED_OnHand = false;
								cubeIsNotInPlace  = false;
								Particles_cubRED_place_1.SetActive(false);
							}
						}
					}
				}
			}
		}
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
