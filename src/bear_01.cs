/*
 * Lets the player pick up bear_01 by tapping it through a camera ray limited to the bear layer and
 * 20 units. A hit beyond 2 units shows the "too far" text in the stored language for 2 seconds. A
 * closer hit plays the melody, activates bear_OnHand, hides both texts and destroys this object.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class bear_01 : MonoBehaviour
{
	public GameObject bear_OnHand;
	private GameObject playerCamera;
	private RaycastHit hit;
	public GameObject TextTooFar_RUS;
	public GameObject TextTooFar_ENG;
	private int layerMask;
	// sounds
	public AudioSource _melody;
	
	public virtual void Start()
	{
      playerCamera = GameObject.Find("Player_Camera"); 
      layerMask = 1 << LayerMask.NameToLayer("bear") ;
	}

	public virtual void Update()
	{
	  for (int t = 0; t < Input.touchCount; t++){ 
		 if(Input.GetTouch(t).phase == TouchPhase.Began){  
			Ray ray = playerCamera.GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(t).position);
			if(Physics.Raycast(ray, out hit, 20, layerMask) && (hit.collider.gameObject.name == "bear_01")){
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
					_melody.Play();
					bear_OnHand.SetActive(true);
					// Both texts are hidden here because destroying this object drops any pending
					// TextTooFarOff call.
					TextTooFar_RUS.SetActive(false);
					TextTooFar_ENG.SetActive(false);
					Destroy(gameObject);
				}
			}
		 }
	  }
	}
	
	public virtual void TextTooFarOff()
	{
		TextTooFar_RUS.SetActive(false);
		TextTooFar_ENG.SetActive(false);
	}
}
