/*
 * Flickers a light with Perlin noise; smaller speed_morganiya scrolls faster, e.g. 0.2 advances
 * the sample 5 units per second, mapped between minimum and maximum intensity.
 */
using UnityEngine;

[System.Serializable]
public class glimmer : MonoBehaviour {

    public float minIntensity = 0.2f;
    public float maxIntensity = 1f;
    public float speed_morganiya = 0.2f;

    private float noise;
    private Light glimmer_Obj_light;


    void Start () {

        glimmer_Obj_light = GetComponent<Light> ();

    }
    

    void Update () {

        noise = Mathf.PerlinNoise(10, Time.time  / speed_morganiya);

        glimmer_Obj_light.intensity =  Mathf.Lerp(minIntensity,maxIntensity,noise);



    }
}
