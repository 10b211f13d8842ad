/*
 * Drives a chasing alien that, once close enough, lifts the player and ends the level. Each frame
 * the NavMeshAgent heads for the player. Within attackDist the static playerUp flag is set, and
 * from the next frame the player's controls are off, the alien and the camera turn to face each
 * other, and the camera rises. OnAttack and GameOver run by delayed calls. The static flags of
 * alien_2 and alien_3 keep only one alien lifting: if either is set, this one destroys itself.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class alien : MonoBehaviour {
	
	public float attackDist = 2.2f;
	public float time_OnAttack = 3;
	public float rotSpeed = 3f;
	public float upSpeed = 3f;
	public float camUP = 2.5f;
	
	float _time;
	
	public GameObject alienHead;
	
	public float timeOfGameOver = 8;
	
	Camera cam;
	
	public GameObject cubeRED_effect;
	
	Transform lookAt_target;
	
	GameObject playerCamera;
	GameObject player;
	
	NavMeshAgent agent;
	
	GameObject target;
	
	Animator alienAnimator;
	
	Animator playerAnimator;
	
	[System.NonSerialized]
	public static bool playerUp = false;
	
	public int level_ID = 3;
	
	public GameObject playerPoint;

	// Use this for initialization
	public virtual void Start () {
		
		playerUp = false;
		
		playerCamera = GameObject.Find("Player_Camera");
		cam = playerCamera.GetComponent(typeof(Camera)) as Camera;
		
		player = GameObject.Find("PLAYER");
		agent = GetComponent<NavMeshAgent>();
		
		alienAnimator = GetComponent(typeof(Animator)) as Animator;
		playerAnimator = player.GetComponent(typeof(Animator)) as Animator;
		
		target = player;
		
		player_fogRoom.camOnAttack = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		if (alien_2.playerUp_2 == true || alien_3.playerUp_3 == true)
			Destroy(gameObject);
		
		
		agent.SetDestination(target.transform.position);
		
		
		if (playerUp == true){
			
			player.GetComponent<FirstPersonController>().enabled = false;
			agent.Stop();
			
			transform.rotation = Quaternion.Slerp(transform.rotation,
			                                      Quaternion.LookRotation(playerPoint.transform.position - transform.position), rotSpeed * Time.deltaTime);
			
			playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation,
			                                                   Quaternion.LookRotation(alienHead.transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);
			
			// Mathf.Lerp clamps _time to 0..1. With upSpeed 3 the height climbs from 0.8 to camUP
			// over 3 seconds, for example 1.65 after 1.5 s.
			float height = Mathf.Lerp(0.8f, camUP, _time);
			Vector3 pos = playerCamera.transform.localPosition;
			pos.y = height;
			playerCamera.transform.localPosition = pos;
			
			_time+= Time.deltaTime/upSpeed;
			
			alienAnimator.SetBool("attack", true);
			
			// This runs on every lifted frame, so the calls queue up; the first OnAttack runs
			// time_OnAttack seconds after the lift.
			Invoke("OnAttack", time_OnAttack);
			
			Invoke("GameOver", timeOfGameOver);
			
		}
		
		if (Vector3.Distance(transform.position, player.transform.position) <= attackDist && alien_2.playerUp_2 == false && alien_3.playerUp_3 == false)
			playerUp = true;
		
	}
	
	
	public virtual void OnAttack (){
		
		cubeRED_effect.SetActive(true);
		
		playerAnimator.enabled = true;
		
		player_fogRoom.camOnAttack = true;
		
	}
	
	public virtual void GameOver (){
		
		
		Application.LoadLevel(level_ID);
		
	}
}
