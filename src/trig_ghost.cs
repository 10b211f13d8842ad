/*
 * When the player enters, shows the ghost, disables player control and turns the camera toward
 * lookAtPoint. After timeOfDie seconds it restores control, removes the ghost, shows the puzzle
 * particles, sends Hint_1_s5_ON and destroys this trigger.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class trig_ghost : MonoBehaviour {

public GameObject ghost;
public GameObject lookAtPoint;
private Animator ghostAnimator;
public float timeOfDie = 9f;
private GameObject player;
private GameObject playerCamera;
private bool lookAtGhost;
public float rotSpeed = 2;
public GameObject puzzle_particles;
public GameObject GENERAL_SCRIPTS;

	public void Start () {

	player = GameObject.Find("PLAYER");
	ghostAnimator = (Animator)ghost.GetComponent(typeof(Animator));
	playerCamera = GameObject.Find("Player_Camera");

	}

	public void Update () {

	if(lookAtGhost)
	{
	// Each frame covers rotSpeed * deltaTime of the remaining turn, so the turn eases out and
	// keeps going until this object is destroyed.
	playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation,
	Quaternion.LookRotation(lookAtPoint.transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);
	}
	}

	public void OnTriggerEnter (Collider hit)
	{

	if(hit.gameObject.tag == "Player")
	{
	ghost.SetActive(true);
	((FirstPersonController)player.GetComponent(typeof(FirstPersonController))).enabled = false; // слепли игрока
	lookAtGhost = true;
	Invoke("GhostDie", timeOfDie);
	}

	}

	public void GhostDie()
	{
	((FirstPersonController)player.GetComponent(typeof(FirstPersonController))).enabled = true; // прозрели игрока

	Destroy(ghost);
	puzzle_particles.SetActive(true);
	GENERAL_SCRIPTS.SendMessage("Hint_1_s5_ON");
	// Destroying this object also ends the camera turning in Update.
	Destroy(gameObject);
	}
}
