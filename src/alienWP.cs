/*
 * Drives a patrolling alien that walks a loop of waypoints until it sees the player, then chases
 * and lifts them. The NavMeshAgent follows target, which starts at WPs[1] and moves on through
 * WPs[2] to WPs[5] and back to WPs[1] each time the alien comes within wpChangeDist of the current
 * one. Coming within player_vis_dist of the player sets player_is_found, which stays set and
 * switches the target to the player. The lift, camera rise, OnAttack and GameOver work as in
 * alien, and the static flags of alienWP_2 and alienWP_3 decide which single alien may lift.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class alienWP : MonoBehaviour {
	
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
	public static bool playerUp = false;
	
	public int level_ID = 3;
	
	public GameObject playerPoint;
	
	//WayPoints scripts
	public float wpChangeDist = 2.5f;
	
	public float player_vis_dist = 4;
	
	bool player_is_found;
	
	/// <summary>
	/// Indices 1 to 5 are read, so the array needs at least six entries; WPs[0] is not read here.
	/// </summary>
	public GameObject[] WPs;
	
	public GameObject sound_PLAYER_UP;
	
	public GameObject sound_Alien_See;
	
	// Use this for initialization
	public virtual void Start () {
		
		playerUp = false;
		
		playerCamera = GameObject.Find("Player_Camera");
		cam = playerCamera.GetComponent(typeof(Camera)) as Camera;
		
		player = GameObject.Find("PLAYER");
		agent = GetComponent<NavMeshAgent>();
		
		alienAnimator = GetComponent(typeof(Animator)) as Animator;
		playerAnimator = player.GetComponent(typeof(Animator)) as Animator;
		
		target = WPs[1];
		
		
		player_fogRoom.camOnAttack = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// The flag stays true, so from here on the alien chases the player every frame and the
		// sighting sound object stays active.
		if (player_is_found == true){
			
			target = player;
			sound_Alien_See.SetActive(true);
			
		}
		
		if (alienWP_2.playerUp_2 == true || alienWP_3.playerUp_3 == true)
			Destroy(gameObject);
		
		
		agent.SetDestination(target.transform.position);
		
		
		if (playerUp == true){
			
			player.GetComponent<FirstPersonController>().enabled = false;
			agent.Stop();
			
			transform.rotation = Quaternion.Slerp(transform.rotation,
			                                      Quaternion.LookRotation(playerPoint.transform.position - transform.position), rotSpeed * Time.deltaTime);
			
			playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation,
			                                                   Quaternion.LookRotation(alienHead.transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);
			
			// With upSpeed 3, _time reaches 1 after 3 seconds, taking the camera from 0.8 to
			// camUP; Lerp clamps any value past that.
			float height = Mathf.Lerp(0.8f, camUP, _time);
			Vector3 pos = playerCamera.transform.localPosition;
			pos.y = height;
			playerCamera.transform.localPosition = pos;
			
			_time+= Time.deltaTime/upSpeed;
			
			alienAnimator.SetBool("attack", true);
			
			Invoke("OnAttack", time_OnAttack);
			
			Invoke("GameOver", timeOfGameOver);
			
		}
		
		
		// As the check above, this one reads alienWP_2 and alienWP_3: lift only if neither has.
		if (Vector3.Distance(transform.position, player.transform.position) <= attackDist && alienWP_2.playerUp_2 == false && alienWP_3.playerUp_3 == false)
			playerUp = true;
		
		
		// Waypoints advance only while the player is out of sight range; at 4 units or less, the
		// sighting is latched instead.
		if (Vector3.Distance(transform.position, player.transform.position) > player_vis_dist){
			
			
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
			
			player_is_found = true;
			
		}
		
	}
	
	
	
	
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
