/*
 * Drives an enemy that chases the player on a NavMeshAgent from the start and captures them within
 * attackDist. Capture disables player control, stops the agent, turns the enemy and the player
 * camera toward each other, raises the camera, and schedules OnAttack and GameOver through Invoke.
 * It reads the static flags of alien_2 and alien, destroys itself when either is set, and will not
 * start a capture while either is set.
 */
using UnityEngine;

using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class alien_3 : MonoBehaviour {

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
    /// Static and read by alien_2, so Start clears it, since a static keeps its value across scene
    /// loads.
    /// </summary>
    public static bool playerUp_3;
    public int level_ID = 3;

    public GameObject playerPoint;



    void Start () {

        playerUp_3 = false;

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




        if(alien_2.playerUp_2 == true || alien.playerUp == true )
            UnityEngine.Object.Destroy(gameObject);


   

        agent.SetDestination(target.transform.position);


        if (playerUp_3 == true){
           
            player.GetComponent<FirstPersonController>().enabled = false;
            agent.Stop ();


            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation (playerPoint.transform.position - transform.position), rotSpeed * Time.deltaTime);
            playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation, 
                                                               Quaternion.LookRotation (alienHead.transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);
        


            // With upSpeed 3, _time reaches 1 after three seconds; at 1.5 s the height is 0.8 +
            // 0.5 * 1.7 = 1.65, and Lerp clamps it at camUP after that.
            float height = Mathf.Lerp (0.8f,camUP,_time);

            playerCamera.transform.localPosition = new Vector3 (playerCamera.transform.localPosition.x, height,
                                                                playerCamera.transform.localPosition.z);
         
         
            _time += Time.deltaTime/upSpeed;
            alienAnimator.SetBool ("attack", true);

            // Issued again on each frame of the capture, so both methods repeat, the first calls
            // timed from the first capture frame.
            Invoke ("OnAttack", time_OnAttack);
            Invoke ("GameOver", timeOfGameOver);
        }


        if (Vector3.Distance(transform.position,player.transform.position) <= attackDist &&
            alien_2.playerUp_2 == false && alien.playerUp == false) {
            playerUp_3 = true;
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
