/*
 * When the player enters this trigger, it disables player control, turns the camera toward _sun
 * while moving it forward, narrows the field of view through player_fogRoom.camOnExit, and loads
 * scene level_ID after timeOfExit seconds.
 */
using UnityEngine;

using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class trig_of_window : MonoBehaviour {

    public float timeOfExit = 7;

    public bool goToWindow;
    public int level_ID = 5;

    public float rotSpeed = 2f;

    public GameObject _sun;
    private GameObject playerCamera;

    private GameObject player;


    public float moveSpeed = 1;

    void Start () {

        player = GameObject.Find ("PLAYER");
        playerCamera = GameObject.Find ("Player_Camera");
    }
    
    void Update () {




        if (goToWindow == true) {

            playerCamera.transform.rotation = Quaternion.Slerp (playerCamera.transform.rotation, 
                Quaternion.LookRotation (_sun.transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);


            // Translate uses the camera's local axes, so it drifts along its current view
            // direction at moveSpeed units per second.
            playerCamera.transform.Translate (Vector3.forward * Time.deltaTime * moveSpeed);
        }
        
    }


    void OnTriggerEnter(Collider hit) {
      

        // Matches by tag, so only colliders tagged Player start the exit.
        if (hit.gameObject.tag == "Player") {


            player.GetComponent<FirstPersonController>().enabled = false;

            goToWindow = true;
            player_fogRoom.camOnExit = true;
            Invoke ("ToTheExit", timeOfExit);

        }

                
        
    }


    public void ToTheExit () {

        Application.LoadLevel (level_ID);

    }

   
}
