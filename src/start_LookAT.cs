/*
 * At scene start, disables player control and turns this object toward start_lookAt_point. After
 * time_of_destroy_script seconds it re-enables control and removes itself.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class start_LookAT : MonoBehaviour {

private FirstPersonController playerFPC;
public float rotSpeed = 2;
public GameObject start_lookAt_point;
public float time_of_destroy_script = 2f;

	public void Start () {

	// Replaces any inspector value with the scene object named start_lookAt_point.
	start_lookAt_point = GameObject.Find("start_lookAt_point");
	playerFPC = (FirstPersonController)GameObject.Find("PLAYER").GetComponent(typeof(FirstPersonController));
	playerFPC.enabled = false;
	Invoke("Look_forward", time_of_destroy_script);
	}

	public void Update () {

	// Each frame turns a part of the way from the current rotation towards the look target.
	transform.rotation = Quaternion.Slerp(
	transform.rotation,
	Quaternion.LookRotation(start_lookAt_point.transform.position - transform.position), Time.deltaTime * rotSpeed);

	}

	public void Look_forward () {

	playerFPC.enabled = true;
	// Destroys only this component, which ends the turning in Update.
	Destroy(this);

	}
}
