/*
 * Ends a scripted flight: the camera background fades from white to black, particle emission stops
 * after time_effect_OFF seconds, and after timeOFF seconds player control returns and moveEffect
 * and this component are removed.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;


[System.Serializable]
public class endOfFly : MonoBehaviour {

    public GameObject moveEffect;

    public float timeOFF = 10f;
    public float time_effect_OFF = 7f;


    private GameObject player;
    private GameObject playerCamera;
    private Camera cam;

    private float t_White;
    public float back_color_Lerp_duration = 6f;

    public GameObject moveEffect_obj;


    void Start () {

        player = GameObject.Find ("PLAYER");
        playerCamera = GameObject.Find ("Player_Camera");
        cam = (Camera)playerCamera.GetComponent (typeof(Camera));
        Invoke ("FlyEffectOff", time_effect_OFF);
        Invoke ("FlyEnd", timeOFF);
    }

    void Update () {

        // Lerp clamps t_White, so the color stays black once t_White passes 1, which is 6 s by
        // default.
        cam.backgroundColor = Color.Lerp (Color.white, Color.black, t_White);
        t_White += Time.deltaTime / back_color_Lerp_duration;



    }



    public void FlyEffectOff () {

        moveEffect_obj.GetComponent<ParticleSystem> ().enableEmission = false;
    }

    public void FlyEnd () {

        player.GetComponent<FirstPersonController> ().enabled = true;
        GetComponent<Animator> ().enabled = false;

        Destroy (moveEffect);
        
        // Destroying the component rather than its object stops Update while the object stays in
        // the scene.
        Destroy (this);

    }







}
