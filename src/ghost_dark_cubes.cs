/*
 * Turns on a sound when its flag is set, and while moveGhost is set it faces the player and moves
 * toward them at _Speed units per second.
 */
using UnityEngine;

[System.Serializable]
public class ghost_dark_cubes : MonoBehaviour {

    public float _Speed = 5;
    public bool moveGhost;

    private GameObject player;

    public GameObject sound_ghost_2;
    public bool sound_ghost_2_ON;



    void Start () {

        player = GameObject.Find ("PLAYER");

    }
    

    void Update () {

        if (sound_ghost_2_ON == true)
            sound_ghost_2.SetActive (true);
        if (moveGhost == true) {
              
            transform.LookAt (player.transform);
            transform. Translate (Vector3.forward * Time.deltaTime  * _Speed);
        }

    }
}
