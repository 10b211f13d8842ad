/*
 * Drives the second patrolling alien, which works like alienWP but keeps its own static flag,
 * playerUp_2. It patrols WPs[1] through WPs[5] in a loop and latches player_is_found once the
 * player comes within player_vis_dist, then chases the player. Within attackDist, and only while
 * alienWP.playerUp and alienWP_3.playerUp_3 are clear, it sets playerUp_2. That flag makes alienWP
 * destroy itself, while this alien lifts the player, fires OnAttack and later reloads level_ID.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class alienWP_2 : MonoBehaviour {
	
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
	
	public GameObject target;
	
	Animator alienAnimator;
	
	Animator playerAnimator;
	
	[System.NonSerialized]
	public static bool playerUp_2 = false;
	
	public int level_ID = 3;
	
	public GameObject playerPoint;
	
	//WayPoints scripts
	public float wpChangeDist = 2.5f;
	
	public float player_vis_dist = 4;
	
	bool player_is_found;
	
	public GameObject[] WPs;
	
	public GameObject sound_PLAYER_UP;

	public GameObject sound_Alien_See;
	
	// Use this for initialization
	public virtual void Start () {
		
		playerUp_2 = false;
		
		playerCamera = GameObject.Find("Player_Camera");
		cam = playerCamera.GetComponent(typeof(Camera)) as Camera;
		
		player = GameObject.Find("PLAYER");
		agent = GetComponent<NavMeshAgent>();
		
		alienAnimator = GetComponent(typeof(Animator)) as Animator;
		playerAnimator = player.GetComponent(typeof(Animator)) as Animator;
		
		// The patrol begins at WPs[1]; WPs[0] is never used as a target.
		target = WPs[1];
		
		
		player_fogRoom.camOnAttack = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		if (player_is_found == true){
			
			
			target = player;
			sound_Alien_See.SetActive(true);
			
		}
		
		// If another alien is holding the player, this one is removed before it moves again.
		if (alienWP.playerUp || alienWP_3.playerUp_3 == true)
			Destroy(gameObject);
		
		
		agent.SetDestination(target.transform.position);
		
		
		if (playerUp_2 == true){
			
			player.GetComponent<FirstPersonController>().enabled = false;
			agent.Stop();
			
			transform.rotation = Quaternion.Slerp(transform.rotation,
			                                      Quaternion.LookRotation(playerPoint.transform.position - transform.position), rotSpeed * Time.deltaTime);
			
			playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation,
			                                                   Quaternion.LookRotation(alienHead.transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);
			
			float height = Mathf.Lerp(0.8f, camUP, _time);
			Vector3 pos = playerCamera.transform.localPosition;
			pos.y = height;
			playerCamera.transform.localPosition = pos;
			
			// Each second adds 1/upSpeed to _time. With the default 3, the camera climbs from 0.8
			// to 2.5 in 3 seconds and passes 1.65 at 1.5 s.
			_time+= Time.deltaTime/upSpeed;
			
			alienAnimator.SetBool("attack", true);
			
			// Queued again on every lifted frame; the earliest OnAttack fires time_OnAttack (3)
			// seconds after the lift and the earliest GameOver after timeOfGameOver (8).
			Invoke("OnAttack", time_OnAttack);
			
			Invoke("GameOver", timeOfGameOver);
			
		}
		
		
		// This lift check reads alienWP.playerUp and alienWP_3, as the check above.
		if (Vector3.Distance(transform.position, player.transform.position) <= attackDist && alienWP.playerUp == false && alienWP_3.playerUp_3 == false)
			playerUp_2 = true;
		
		if (Vector3.Distance(transform.position, player.transform.position) > player_vis_dist){
			
			
			
			// The checks run in order within one frame, so coming near WPs[5] sends the alien back
			// to WPs[1] and closes the loop.
			if (Vector3.Distance(transform.position, WPs[1].transform.position) <= wpChangeDist)
				target = WPs[2];
			
			if (Vector3.Distance(transform.position, WPs[2].transform.position) <= wpChangeDist)
				target = WPs[3];
			
			if (Vector3.Distance(transform.position, WPs[3].transform.position) <= wpChangeDist)
				target = WPs[4];
			
			if (Vector3.Distance(transform.position, WPs[4].transform.position) <= wpChangeDist)
				target = WPs[5];
			
			if (Vector3.Distance(transform.position, WPs[5].transform.position) <= wpChangeDist)
				target = WPs[1];
			
		} else {
			
			// At player_vis_dist (4) or less the sighting is latched, and the next frame switches
			// the target to the player.
			player_is_found = true;
			
		}
		
	}
	
	
	
	
	
	/// <summary>
	/// Turns on the lift sound and the cube effect, re-enables the player's animator and raises
	/// player_fogRoom.camOnAttack, which Start clears.
	/// </summary>
	public virtual void OnAttack (){
		
		
		sound_PLAYER_UP.SetActive(true);
		cubeRED_effect.SetActive(true);
		
		playerAnimator.enabled = true;
		
		player_fogRoom.camOnAttack = true;
		
	}
	
	public virtual void GameOver (){
		
		Application.LoadLevel(level_ID);
		
	}
}
