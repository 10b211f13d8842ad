/*
 * Moves the walking bear toward the player with a NavMeshAgent, while turning its head to the
 * camera and the camera to the bear every frame. Once the bear is within jumpDist, Update hides it
 * and enables the player animator. BearAndGhost_OFF then disables that animator, hides the ghost,
 * activates bear01, returns control to the first-person controller and destroys this object.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class bear_walking : MonoBehaviour
{
	public GameObject bearHead;
	private Transform lookAt_target;
	private GameObject playerCamera;
	private GameObject player;
	private NavMeshAgent agent;
	private GameObject target;
	private Animator bearAnimator;
	private Animator playerAnimator;
	public float jumpDist = 3f;
	public GameObject ghost;
	public float time_B_And_G_OFF = 0.7f;
	public GameObject bearBody;
	public GameObject bear01;
	public float blurFalse_Time = 8f;

	public virtual void Start()
	{
		player = GameObject.Find("PLAYER");
		playerCamera = GameObject.Find("Player_Camera");
		agent = GetComponent<NavMeshAgent>();
		playerAnimator = player.GetComponent<Animator>();
		// The bear's head faces the player's camera.
		lookAt_target = playerCamera.transform;
	}

	public virtual void Update()
	{
		bearHead.transform.LookAt(lookAt_target);
		// The destination is set again each frame so the agent keeps following a player who moves.
		agent.SetDestination(player.transform.position);
		playerCamera.transform.LookAt(gameObject.transform);
		// Inside jumpDist the bear is hidden and the player animator plays;
		// BearAndGhost_OFF runs time_B_And_G_OFF seconds later, queued again each frame until
		// then.
		if(Vector3.Distance(transform.position, player.transform.position) <= jumpDist){
			playerAnimator.enabled = true;
			bearHead.SetActive(false);
			bearBody.GetComponent<Renderer>().enabled = false;
			Invoke("BearAndGhost_OFF", time_B_And_G_OFF);
		}
	}

	public virtual void BearAndGhost_OFF()
	{
		playerAnimator.enabled = false;
		ghost.SetActive(false); 
		bear01.SetActive(true);
		player.GetComponent<FirstPersonController>().enabled = true;
		Destroy(gameObject);
	}
}
