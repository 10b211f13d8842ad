/*
 * Animates this camera's field of view from static flags: widening from 60 toward
 * fieldOfView_value during an attack and narrowing toward fow_exit on exit, each over
 * timeOfFOV_Change seconds.
 */
using UnityEngine;

[System.Serializable]
public class player_fogRoom : MonoBehaviour {

    private RaycastHit hit;

    public static bool camOnAttack;

   
    public float fieldOfView_value = 130f;

    
    public float timeOfFOV_Change = 5;
    private float _time;


    private float time_exit;



    private Camera cam;

    public static bool camOnExit = false;
    public float fow_exit = 10;


    private GameObject player;



    void Start () {

        cam = (Camera)GetComponent (typeof(Camera));
        player = GameObject.Find ("PLAYER");

        camOnAttack = false;

    }
    
    void Update () {



        if (camOnAttack == true) {
         
            // After 2.5 s of the default 5 s, the value is 60 + 0.5 * 70 = 95.
            cam.fieldOfView = Mathf.Lerp (60f, fieldOfView_value,_time);
            _time += Time.deltaTime / timeOfFOV_Change;


        } else
            cam.fieldOfView = 60f;


        // Applied after the attack branch, so the exit value wins when both flags are set.
        if (camOnExit == true) {
         
            cam.fieldOfView = Mathf.Lerp (60f, fow_exit,time_exit);
            time_exit += Time.deltaTime / timeOfFOV_Change;


        }
    
    }





}
