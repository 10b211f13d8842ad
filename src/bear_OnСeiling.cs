/*
 * Enables the animator on the object named DOORS when this starts. At the first Update that finds
 * destroy_BEAR set, it disables that animator again and destroys this object.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class bear_OnСeiling : MonoBehaviour
{
	public bool destroy_BEAR;
	private GameObject playerCamera;
	private Animator doorsAnimator;

	public virtual void Start()
	{
		playerCamera = GameObject.Find("Player_Camera"); 
		doorsAnimator = (Animator) GameObject.Find("DOORS").GetComponent(typeof(Animator));
		doorsAnimator.enabled = true;
	}

	public virtual void Update()
	{
		if(destroy_BEAR)
			DestroyBEAR();
	}

	public virtual void DestroyBEAR()
	{
		doorsAnimator.enabled = false;
		Destroy(gameObject);
	}

}
