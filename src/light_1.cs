/*
 * For ten seconds after Start, keeps player control off and turns the camera toward this object;
 * afterwards control is re-enabled every frame. It also forwards its light-white flag to the
 * puzzle_2 component on Puzzle_2.
 */
using UnityEngine;

using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class light_1 : MonoBehaviour {

    private GameObject playerCamera;
    private FirstPersonController playerFPC;

    public bool light_1_lookOFF;
    public float rotSpeed = 2;

    public bool _light_white_ON;
    private puzzle_2 _puzzle_2;
    public GameObject Puzzle_2;

    void Start () {
        Invoke ("LookAtLight_1_OFF", 10);

        playerFPC = (FirstPersonController)GameObject.Find ("PLAYER").GetComponent (typeof(FirstPersonController));

        playerCamera = GameObject.Find("Player_Camera");



        _puzzle_2 = (puzzle_2)Puzzle_2.GetComponent (typeof(puzzle_2));



    }
    
  
    void Update () {

        // Control state is written every frame, so any other change to
        // FirstPersonController.enabled is overwritten while this runs.
        if (light_1_lookOFF == false) {
            playerFPC.enabled = false;
            playerCamera.transform.rotation = Quaternion.Slerp(playerCamera.transform.rotation, Quaternion.LookRotation (transform.position - playerCamera.transform.position), rotSpeed * Time.deltaTime);
        } else
            playerFPC.enabled = true;



        // Only copies true; clearing this flag does not clear the puzzle's.
        if (_light_white_ON == true) {
            _puzzle_2.light_white_ON = true;
        }


    }

    public void LookAtLight_1_OFF(){

        light_1_lookOFF = true;
    }
}
