/*
 * Spins the inner and outer rings in opposite directions while startRot is set, and switches on
 * the portal and cracked sound while portal is set.
 */
using UnityEngine;

public class final_puzzle : MonoBehaviour {

public GameObject @out;
public GameObject inner;
public float speed_inner_onStart = -100;
public float speed_out_onStart = 200;
public bool startRot = true;
public bool portal;
public GameObject ALL_of_portal;
public GameObject pazzle_sound_cracked;

	public void Start () {
	

		
	}

	public void Update () {

	if(startRot)
	{
	// Speeds are degrees per second around z, so the defaults turn inner at half the outer rate
	// the other way.
	inner.transform.Rotate(0,0, Time.deltaTime * speed_inner_onStart );
	@out.transform.Rotate(0,0, Time.deltaTime * speed_out_onStart );
	}

	// This stays true once set, so the objects are activated and the audio stopped again every
	// frame.
	if(portal)
	{
	ALL_of_portal.SetActive(true);
	((AudioSource)GetComponent(typeof(AudioSource))).Stop();
	pazzle_sound_cracked.SetActive(true);
	} 

	}
}
