/*
 * Handles taps on the bear_0 object, using a ray from the player camera that is limited to the
 * bear layer and to 20 units. A tap from beyond 2 units shows the "too far" text in the stored
 * language for 2 seconds. A closer tap shows the eyes, freezes the first-person controller, and
 * queues HeadLookAt at 2 s and Destroy_Bear at 5 s. Between those two calls, Update turns the bear
 * head toward the player and narrows the camera view. Destroy_Bear then undoes both, moves the
 * player to a fixed position, activates bear_walking and destroys this object.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class bear_0 : MonoBehaviour
{
	private int layerMask;
	private RaycastHit hit;
	private GameObject BEAR_HEAD;
	private GameObject playerCamera;
	private GameObject player;
	public GameObject ghost;
	public GameObject eyes;
	public GameObject bear_walking;
	private bool _headLookAt;
	public GameObject TextTooFar_RUS;
	public GameObject TextTooFar_ENG;
	public float fieldOfView_value = 40f;
	private float _time;
	public float timeOfChangeCamView = 3f;
	public bool fearOut_fieldOfView;
	public bool playerLookAt_bear;
	// sounds
	public AudioSource sound_bear_0;

	public virtual void Start()
	{
		BEAR_HEAD = GameObject.Find("BEAR_HEAD"); 
		player = GameObject.Find("PLAYER");
		playerCamera = GameObject.Find("Player_Camera");
		// The mask holds only the layer named bear, so the tap ray passes through colliders on
		// every other layer.
		layerMask = 1 << LayerMask.NameToLayer("bear") ;
	}

	public virtual void Update()
	{
		if(_headLookAt)
			BEAR_HEAD.transform.LookAt(player.transform);
		// смотрит в босса
		if(playerLookAt_bear)
			playerCamera.transform.LookAt(gameObject.transform);
		if(fearOut_fieldOfView){
			// _time grows by deltaTime/timeOfChangeCamView, so with the defaults the view narrows
			// from 60 to 40 over 3 s (1.5 s in gives 50). Lerp clamps once _time passes 1.
			playerCamera.GetComponent<Camera>().fieldOfView = Mathf.Lerp(60, fieldOfView_value, _time);
			_time += Time.deltaTime / timeOfChangeCamView;
		}
		for (int t = 0; t < Input.touchCount; t++){ 
			if(Input.GetTouch(t).phase == TouchPhase.Began){ 
				Ray ray = playerCamera.GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(t).position);
				if(Physics.Raycast(ray, out hit, 20, layerMask) && (hit.collider.gameObject.name == "bear_0")){
					if (hit.distance > 2)
					{
						if(PlayerPrefs.GetString ("Selected_Language") == "Russian")
							TextTooFar_RUS.SetActive(true);
						else
							TextTooFar_ENG.SetActive(true);
						Invoke("TextTooFarOff", 2);
					}
					else
					{
						eyes.SetActive(true); 
						player.GetComponent<FirstPersonController>().enabled = false;
						Invoke("HeadLookAt", 2); 
						Invoke("Destroy_Bear", 5); 
					}
				}
			}
		}
	}

	public virtual void HeadLookAt()
	{
		sound_bear_0.Play();
		_headLookAt = true;
		fearOut_fieldOfView = true;
	}

	public virtual void Destroy_Bear()
	{
		fearOut_fieldOfView = false;
		playerLookAt_bear = false;
		player.GetComponent<FirstPersonController>().enabled = true;
		playerCamera.GetComponent<Camera>().fieldOfView = 60;
		player.transform.position = new Vector3(-2.52f, 1.15f, 1.42f);
		bear_walking.SetActive(true);
		Destroy(gameObject);
	}

	public virtual void TextTooFarOff()
	{
		TextTooFar_RUS.SetActive(false);
		TextTooFar_ENG.SetActive(false);
	}
}
