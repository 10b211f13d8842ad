/*
 * Drives the second puzzle. circle_of_part spins at y_Rotation degrees per second, which the
 * puzzle_2_trig triggers set. At 120 the final circle is scheduled, and after further delays the
 * light is pointed and animated. Once light_white_ON is set, the camera background fades to white,
 * the background sound fades out and the next level loads.
 */
using UnityEngine;

public class puzzle_2 : MonoBehaviour {

public GameObject circle_of_part; //левый куб
public GameObject circle_UP_FINAL; //вставляемый сверху объект
public GameObject puzzl_2_particles_1;
public GameObject puzzl_2_particles_2;
public GameObject puzzl_2_particles_3;
public float y_Rotation; //уровень вставленных частей
public float finalCircle_time = 1; //таймер включения относительно поворота
public float final_lookAt_time = 6; //таймер разворота света
public float final_anim_time = 5; //таймер анимации света
private Animator light_Animator;
public GameObject Point_light_1; // объект света
private light_1 _light_1;
public bool light_white_ON;
private float t_White;
public float back_color_Lerp_duration = 7f;
private Camera cam;
public int level_6_ID = 6;
public float time_On_nextLevel = 7;
private sound_back_s5 _sound_back_s5;

void Start () {

light_Animator = (Animator) Point_light_1.GetComponent(typeof(Animator));
_light_1 = (light_1)Point_light_1.GetComponent(typeof(light_1));
cam = (Camera)GameObject.Find("Player_Camera").GetComponent(typeof(Camera));
_sound_back_s5 = (sound_back_s5)GameObject.Find("sound__BACK_s5").GetComponent(typeof(sound_back_s5));
}

void Update () {

circle_of_part.transform.Rotate(Vector3.forward * Time.deltaTime * y_Rotation); //поворачиваем левый объект
// Each frame at the solved speed schedules another FinalCircle_ON call finalCircle_time seconds
// later.
if(y_Rotation == 120) Invoke("FinalCircle_ON", finalCircle_time);

// While this is true, each frame also schedules Next_level and starts another sound fade
// coroutine.
if(light_white_ON)
{
Invoke("Next_level", time_On_nextLevel);
cam.backgroundColor = Color.Lerp(Color.black, Color.white, t_White);
// The background reaches white after back_color_Lerp_duration seconds; with the default 7, it is
// mid-grey at 3.5 s.
t_White += Time.deltaTime / back_color_Lerp_duration;
StartCoroutine(_sound_back_s5.Sound_back_OFF());
}

}

public void FinalCircle_ON()
{
// The chain runs the final circle, then final_lookAt_time seconds to the light's turn, then
// final_anim_time more to its animation.
Invoke("LookAt_Light_FINAL", final_lookAt_time);
puzzl_2_particles_1.SetActive(false);
puzzl_2_particles_2.SetActive(false);
puzzl_2_particles_3.SetActive(false);
circle_UP_FINAL.SetActive(true);
}

public void LookAt_Light_FINAL()
{
_light_1.light_1_lookOFF = false;
Invoke("Light_FINAL_ANIM", final_anim_time);
}

public void Light_FINAL_ANIM()
{
light_Animator.SetBool("light_FINAL", true);
}

public void Next_level()
{
_light_1.light_1_lookOFF = false;
Application.LoadLevel(level_6_ID);
}
}
