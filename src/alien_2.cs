/*
 * Drives an enemy that chases the player on a NavMeshAgent from the start and captures them within
 * attackDist. Capture disables player control, stops the agent, turns the enemy and the player
 * camera toward each other, raises the camera, and schedules OnAttack and GameOver through Invoke.
 * It reads the static flags of alien and alien_3, destroys itself when either is set, and will not
 * start a capture while either is set.
 */
using UnityEngine;

using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class alien_2 : MonoBehaviour {

    private Transform lookAt_target;

    private GameObject playerCamera;
    private GameObject player;
    public float attackDist = 2.2f;
    public float time_OnAttack = 3;
    public float rotSpeed = 3;
    public float upSpeed = 3;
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

    /// <summary>
    /// Static and read by alien_3, so Start clears it, since a static keeps its value across scene
    /// loads.
    /// </summary>
    public static bool playerUp_2;
    public int level_ID = 3;

    public GameObject playerPoint;



    void Start () {

        playerUp_2 = false;

        playerCamera = GameObject.Find("Player_Camera");
        cam = (Camera)playerCamera.GetComponent(typeof(Camera));
        player = GameObject.Find("PLAYER");
        agent = this.GetComponent<NavMeshAgent>();
        alienAnimator = (Animator)this.GetComponent(typeof(Animator));
        playerAnimator = (Animator)player.GetComponent(typeof(Animator));
        target = player;

        player_fogRoom.camOnAttack = false;
    }
    
    void Update () {




        if(alien.playerUp == true || alien_3.playerUp_3 == true )
            UnityEngine.Object.Destroy(gameObject);


   

        agent.SetDestination(target.transform.position);


        if (playerUp_2 == true){
           
            player.GetComponent<FirstPersonController>().enabled = false;
            agent.Stop ();


            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation (playerPoint.transform.position - transform.position), rotSpeed * Time.deltaTime);
            playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation, 
                                                               Quaternion.LookRotation (alienHead.transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);
        


            // _time rises by deltaTime / upSpeed, so with upSpeed 3 the camera climbs from 0.8 to
            // camUP over three seconds and Lerp then holds it there.
            float height = Mathf.Lerp (0.8f,camUP,_time);

            playerCamera.transform.localPosition = new Vector3 (playerCamera.transform.localPosition.x, height,
                                                                playerCamera.transform.localPosition.z);
         
         
            _time += Time.deltaTime/upSpeed;
            alienAnimator.SetBool ("attack", true);

            // Invoke is issued on each capture frame, so both methods fire repeatedly, the first
            // times counted from the first capture frame.
            Invoke ("OnAttack", time_OnAttack);
            Invoke ("GameOver", timeOfGameOver);
        }


        if (Vector3.Distance(transform.position,player.transform.position) <= attackDist &&
            alien.playerUp == false && alien_3.playerUp_3 == false) {
            playerUp_2 = true;
        }


      

    }



  

    public void OnAttack () {
        cubeRED_effect.SetActive (true);

        playerAnimator.enabled = true;

        player_fogRoom.camOnAttack = true;
    }


    public void GameOver(){
        Application.LoadLevel (level_ID);
    }
}
