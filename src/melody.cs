/*
 * Runs the picture melody puzzle from the player's camera, which this component sits on. The
 * melody plays after taps within 2 units on picture_1, picture_2, picture_3 and then picture_1
 * again, the last while BEAR_ON_HAND is set. Each correct tap steps the note flags forward, and a
 * wrong picture clears them. note_4 then turns the camera to the cupboard and starts a timed chain
 * of BEAR_ON, BEAR_OnCeiling_On, Player_ON and GO_FOG_2_ON, which shows the bear, gives back
 * control and swaps the fog.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class melody : MonoBehaviour {
	
	RaycastHit hit;
	
	GameObject player;
	
	/// <summary>
	/// At most one note flag is true at a time, and it marks how far the sequence has got.
	/// </summary>
	bool note_1;
	bool note_2;
	bool note_3;
	bool note_4;
	
	
	GameObject LookAt_cupboard;

	Animator doorsAnimator;
	public GameObject TextTooFar_RUS;
	public GameObject TextTooFar_ENG;

	bool lookAt_doors;

	
	public GameObject GO_FOG_1;
	public GameObject GO_FOG_2;

	public ParticleSystem window_particles;

	bool lookAt_bearOnCeiling;
	public GameObject bearOnCeiling;

	public GameObject bear_OnHand_obj;

	
	public Vector3 startAngle;
	public float rotSpeed = 3f;
	private bool slerpCameraAngle;

	public AudioSource sound_1; 
	public AudioSource sound_2;
	public AudioSource sound_3;
	public AudioSource _melody;
	public AudioSource sound_door_2;

	Animator bear_OnHand_anim;

	public bool BEAR_ON_HAND;
	
	
	
	// Use this for initialization
	public virtual void Start () {
		
		player = GameObject.Find ("PLAYER");
		LookAt_cupboard = GameObject.Find ("LookAt_cupboard");
		doorsAnimator = GameObject.Find ("DOORS").GetComponent(typeof(Animator)) as Animator;
		bear_OnHand_anim = bear_OnHand_obj.GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		for(var t = 0; t < Input.touchCount; t ++){
			
			if (Input.GetTouch (t).phase == TouchPhase.Began) {
				
				// The ray is cast from the camera on this object and reaches 5 units; taps between
				// 2 and 5 units show the too-far text.
				Ray ray = (GetComponent(typeof(Camera)) as Camera).ScreenPointToRay (Input.GetTouch (t).position);
				
				
				if (Physics.Raycast (ray, out hit, 5) && hit.collider.gameObject.name == "picture_1") {

					if (hit.distance <= 2) {

						// A first tap on picture_1 starts the sequence; with note_3 set but no
						// bear in hand, the tap does nothing.
						if (!note_3){
						
							sound_1.Play();
							
							note_1 = true;
							note_2 = false;
							note_3 = false;
							note_4 = false;

						} else if (note_3 && BEAR_ON_HAND) {

							_melody.Play();

							note_3 = false;
							note_4 = true;
							note_1 = false;
							note_2 = false;
	
						}

					} else {


						if (PlayerPrefs.GetString ("Selected_Language") == "Russian")
							TextTooFar_RUS.SetActive (true);
						else
							TextTooFar_ENG.SetActive (true);
						
						Invoke ("TextTooFarOff", 2);
					}
					
				}

				
				
				if (Physics.Raycast (ray, out hit, 5) && hit.collider.gameObject.name == "picture_2") {

					if (hit.distance <= 2) {
						
						sound_2.Play();
						
						// Tapping picture_2 again keeps note_2; reaching it without note_1 or
						// note_2 clears the sequence.
						if (note_1 || note_2){
							
							note_1 = false;
							note_2 = true;
							note_3 = false;
							note_4 = false; 
							
						} else {
							
							note_1 = false;
							note_2 = false;
							note_3 = false;
							note_4 = false;
							
						}
						
					} else {
						
						if (PlayerPrefs.GetString ("Selected_Language") == "Russian")
							TextTooFar_RUS.SetActive (true);
						else
							TextTooFar_ENG.SetActive (true);
						
						Invoke ("TextTooFarOff", 2);
					}
					
				}



				if (Physics.Raycast (ray, out hit, 5) && hit.collider.gameObject.name == "picture_3") {

					if (hit.distance <= 2) {
						
						sound_3.Play();

						// For example, picture_1 followed by picture_3 clears every flag, since
						// note_2 was not set.
						if (note_2 || note_3){
							
							note_1 = false;
							note_2 = false;
							note_3 = true;
							note_4 = false;
							
						} else {
							
							note_1 = false;
							note_2 = false;
							note_3 = false;
							note_4 = false;
							
						}
						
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


		// BEAR_ON is queued on each frame until the first call runs 3 seconds later and clears
		// note_4; a null bearOnCeiling skips the scene.
		if (note_4 && bearOnCeiling != null) {

			player.GetComponent<FirstPersonController>().enabled = false;
			transform.rotation = Quaternion.Slerp(transform.rotation,
			                                      Quaternion.LookRotation(LookAt_cupboard.transform.position - transform.position), rotSpeed * Time.deltaTime);
			Invoke("BEAR_ON", 3);
						
			
		}

		if (lookAt_bearOnCeiling && bearOnCeiling != null){
			
			transform.LookAt(bearOnCeiling.transform);
			
		}
	}




	/// <summary>
	/// Counting from this call, fog 1 appears now, the bear goes on the ceiling at 5 s, control
	/// returns at 11 s and fog 2 appears at 18 s.
	/// </summary>
	public virtual void BEAR_ON(){

		note_4 = false;

		GO_FOG_1.SetActive(true);

		Invoke("BEAR_OnCeiling_On", 5);
		Invoke("GO_FOG_2_ON", 18);

		bear_OnHand_anim.enabled = true;

						Invoke ("Player_ON", 11);
	}


	public virtual void BEAR_OnCeiling_On(){
		
		bearOnCeiling.SetActive(true);
		// Makes Update keep the camera aimed at the bear until Player_ON clears the flag.
		lookAt_bearOnCeiling = true;
		
	}


	public virtual void Player_ON(){
		
		lookAt_bearOnCeiling = false;
		
		player.GetComponent<FirstPersonController>().enabled = true;
		
	}

	public virtual void GO_FOG_2_ON(){
		
		GO_FOG_2.SetActive(true);
		GO_FOG_1.SetActive(false);
		
		// Also stops the doors animator and the door sound that Doors_ON starts.
		window_particles.Stop();
		
		doorsAnimator.enabled = false;

		sound_door_2.Stop ();
	}

	
	public virtual void Doors_ON(){
		
		doorsAnimator.enabled = true;
		sound_door_2.Play ();
		
	}

	public virtual void TextTooFarOff (){

		TextTooFar_RUS.SetActive (false);
		TextTooFar_ENG.SetActive (false);

	}
}
