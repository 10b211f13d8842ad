/*
 * Runs a three-part touch puzzle: three emitters pulse in turn, and a tap on a matching collider
 * from close enough lights that part's second effect and stops its pulse. When all three second
 * effects are active, the FirstPuzzle Animator is enabled; taps from too far show a
 * language-specific message for two seconds. Once light_1_ON is set, Update turns on the light,
 * sound and floor particles and destroys stopPlane and this object.
 */
using UnityEngine;


[System.Serializable]
public class firstPuzzle : MonoBehaviour {

    private RaycastHit hit;

    public ParticleSystem particles_1_1;
    public ParticleSystem particles_2_1;
    public ParticleSystem particles_3_1;

    public GameObject particles_1_2;
    public GameObject particles_2_2;
    public GameObject particles_3_2;

    public int amount_of_part = 20;

    public GameObject TextTooFar_RUS;
    public GameObject TextTooFar_ENG;

    private Camera cam;

    public GameObject FirstPuzzle;
    private Animator firstPuzzle_Animator;

    public GameObject Point_light_1;
    public bool light_1_ON;

    private GameObject stopPlane;

    public GameObject floor_particles_4_R;

    public GameObject sound_LIGHT_ON;

    void Start () {

        cam = (Camera)GameObject.Find ("Player_Camera").GetComponent (typeof(Camera));

        // The same 4 s period with 1, 2 and 3 s offsets makes the emitters fire one after another:
        // part 1 at 1, 5, 9 s, part 2 at 2, 6, 10 s, and so on.
        InvokeRepeating ("RunPart_1", 1, 4);
        InvokeRepeating ("RunPart_2", 2, 4);
        InvokeRepeating ("RunPart_3", 3, 4);

        FirstPuzzle = GameObject.Find ("FirstPuzzle");
        firstPuzzle_Animator = (Animator)FirstPuzzle.GetComponent (typeof(Animator));

        stopPlane = GameObject.Find ("stopPlane");
    }
    

    void Update () {

        // Destroy takes effect at the end of the frame, so the touch loop below still runs on this
        // frame.
        if (light_1_ON == true) {
            sound_LIGHT_ON.SetActive (true);
            Point_light_1.SetActive (true);
            floor_particles_4_R.SetActive (true);
            UnityEngine.Object.Destroy (stopPlane);
            UnityEngine.Object.Destroy (gameObject);
        }

        for (int i = 0; i < Input.touchCount; ++i) {

            if (Input.GetTouch (i).phase == TouchPhase.Began) {
                // Construct a ray from the current touch coordinates
                var ray = cam.ScreenPointToRay (Input.GetTouch (i).position);
                // Hits up to 20 units are detected, but only those within 3 count; a hit at 5
                // units shows the too-far text instead, and beyond 20 nothing happens.
                if (Physics.Raycast (ray, out hit, 20f)) {
                    if (hit.collider.gameObject.name == "collider_1") {

                        if (hit.distance <= 3f) {
                            particles_1_2.SetActive (true);
                            // Stops this part's pulse; the all-three check is repeated in each
                            // branch so whichever part is solved last enables the animator.
                            CancelInvoke ("RunPart_1");
                            if (particles_1_2.activeSelf == true && particles_2_2.activeSelf == true && particles_3_2.activeSelf == true)
                                firstPuzzle_Animator.enabled = true;
                        
                        } else {

                            // Any saved language other than Russian falls back to the English
                            // text.
                            if (PlayerPrefs.GetString ("Selected_Language") == "Russian") {
                                TextTooFar_RUS.SetActive (true);
                            } else
                                TextTooFar_ENG.SetActive (true);

                            // Both texts switch off after 2 s; each far tap schedules another
                            // call.
                            Invoke ("TextTooFarOff", 2f);
                        }
                    }


                    if (hit.collider.gameObject.name == "collider_2") {

                        if (hit.distance <= 3f) {
                            particles_2_2.SetActive (true);
                            CancelInvoke ("RunPart_2");
                            if (particles_1_2.activeSelf == true && particles_2_2.activeSelf == true && particles_3_2.activeSelf == true)
                                firstPuzzle_Animator.enabled = true;
                        } else {

                            if (PlayerPrefs.GetString ("Selected_Language") == "Russian") {
                                TextTooFar_RUS.SetActive (true);
                            } else
                                TextTooFar_ENG.SetActive (true);

                            Invoke ("TextTooFarOff", 2f);
                        }
                    }
                    if (hit.collider.gameObject.name == "collider_3") {

                        if (hit.distance <= 3f) {
                            particles_3_2.SetActive (true);
                            CancelInvoke ("RunPart_3");
                            if (particles_1_2.activeSelf == true && particles_2_2.activeSelf == true && particles_3_2.activeSelf == true)
                                firstPuzzle_Animator.enabled = true;
                        } else {

                            if (PlayerPrefs.GetString ("Selected_Language") == "Russian") {
                                TextTooFar_RUS.SetActive (true);
                            } else
                                TextTooFar_ENG.SetActive (true);

                            Invoke ("TextTooFarOff", 2f);
                        }
                    }


                }
            }
        }

    }




    public void RunPart_1() {

        particles_1_1.Emit (amount_of_part);

    }

    public void RunPart_2() {

        particles_2_1.Emit (amount_of_part);

    }

    public void RunPart_3() {

        particles_3_1.Emit (amount_of_part);

    }

    /// <summary>
    /// Turns off both languages, since only one was shown but either could be.
    /// </summary>
    public void TextTooFarOff () {

        TextTooFar_RUS.SetActive (false); 
        TextTooFar_ENG.SetActive (false);
    }
}
