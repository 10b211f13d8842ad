/*
 * Drives a patrolling enemy that walks a loop of waypoints on a NavMeshAgent. It switches to
 * chasing the player once they come within sight range. Within attack range it starts a capture
 * that freezes player control, turns the enemy and camera toward each other, raises the camera,
 * and schedules OnAttack and GameOver by name through Invoke. It reads the static flags of
 * alienWP_2 and alienWP, destroys itself when either is set, and will not start its own capture
 * while either is set.
 */
using UnityEngine;

using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class alienWP_3 : MonoBehaviour {

    private Transform lookAt_target;

    private GameObject playerCamera;
    private GameObject player;
    public float attackDist = 2.2f;
    public float time_OnAttack = 3f;
    public float rotSpeed = 3f;
    public float upSpeed = 3f;
    public float camUP = 2.5f;
    private float _time;

    public GameObject alienHead;

    public float timeOfGameOver = 8;

    private NavMeshAgent agent;

    private GameObject target;
    private Animator alienAnimator;
    private Animator playerAnimator;

    private Camera cam;
    public GameObject cubeRED_effect;

    public static bool playerUp_3;
    public int level_ID = 3;

    public GameObject playerPoint;

    public float wpChangeDist = 2.5f;

    public float player_vis_dist = 4;
    /// <summary>
    /// Set once the player is within player_vis_dist and never cleared in this class, so from then
    /// on the top of Update always retargets the player.
    /// </summary>
    private bool player_is_found;

    /// <summary>
    /// Indices 1 to 5 form the patrol loop, so the array needs at least six entries; index 0 is
    /// never used as a target.
    /// </summary>
    public GameObject[] WPs;

    public GameObject sound_PLAYER_UP;
    public GameObject sound_Alien_See;


    void Start () {

        playerUp_3 = false;

        playerCamera = GameObject.Find("Player_Camera");
        cam = (Camera)playerCamera.GetComponent(typeof(Camera));
        player = GameObject.Find("PLAYER");
        agent = this.GetComponent<NavMeshAgent>();
        alienAnimator = (Animator)this.GetComponent(typeof(Animator));
        playerAnimator = (Animator)player.GetComponent(typeof(Animator));
        target = WPs [1];

        player_fogRoom.camOnAttack = false;
    }
    
    void Update () {

        if (player_is_found == true) {
            target = player;
            sound_Alien_See.SetActive(true);
        }


        if(alienWP_2.playerUp_2 == true || alienWP.playerUp == true )
            UnityEngine.Object.Destroy(gameObject);


   

        agent.SetDestination(target.transform.position);


        if (playerUp_3 == true){
           
            player.GetComponent<FirstPersonController>().enabled = false;
            agent.Stop ();
          


            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation (playerPoint.transform.position - transform.position), rotSpeed * Time.deltaTime);
            playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation, 
                                                               Quaternion.LookRotation (alienHead.transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);
        


            // _time grows by deltaTime / upSpeed, so with upSpeed 3 the camera climbs from 0.8 to
            // camUP in three seconds; after 1.5 s it sits at 0.8 + 0.5 * 1.7 = 1.65, and Lerp
            // clamps it at camUP afterwards.
            float height = Mathf.Lerp (0.8f,camUP,_time);

            playerCamera.transform.localPosition = new Vector3 (playerCamera.transform.localPosition.x, height,
                                                                playerCamera.transform.localPosition.z);
         
         
            _time += Time.deltaTime/upSpeed;
            alienAnimator.SetBool ("attack", true);

            // Issued on every capture frame, so both methods fire repeatedly, the first calls
            // counted from the first capture frame.
            Invoke ("OnAttack", time_OnAttack);
            Invoke ("GameOver", timeOfGameOver);
        }


        // Capture starts only if no other patroller has already started one.
        if (Vector3.Distance(transform.position,player.transform.position) <= attackDist &&
            alienWP_2.playerUp_2 == false && alienWP.playerUp == false) {
            playerUp_3 = true;
        }

        if (Vector3.Distance(transform.position, player.transform.position) <= player_vis_dist)
            player_is_found = true;

            


        // Each check tests closeness to a waypoint rather than the current target, so reaching
        // WPs[5] sends the enemy back to WPs[1] and the loop repeats.
        if (Vector3.Distance(transform.position, player.transform.position) > player_vis_dist) {

            if (Vector3.Distance(transform.position, WPs [1].transform.position) <= wpChangeDist)
                target = WPs [2];
            if (Vector3.Distance(transform.position, WPs [2].transform.position) <= wpChangeDist)
                target = WPs [3];
            if (Vector3.Distance(transform.position, WPs [3].transform.position) <= wpChangeDist)
                target = WPs [4];
            if (Vector3.Distance(transform.position, WPs [4].transform.position) <= wpChangeDist)
                target = WPs [5];
            if (Vector3.Distance(transform.position, WPs [5].transform.position) <= wpChangeDist)
                target = WPs [1];

           
        }


    }



  

    /// <summary>
    /// Setting player_fogRoom.camOnAttack starts that script's field-of-view widening.
    /// </summary>
    public void OnAttack () {

        sound_PLAYER_UP.SetActive (true);
        cubeRED_effect.SetActive (true);

        playerAnimator.enabled = true;

        player_fogRoom.camOnAttack = true;
    }


    public void GameOver(){
        Application.LoadLevel (level_ID);
    }
}
