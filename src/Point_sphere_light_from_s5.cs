using UnityEngine;

public class Point_sphere_light_from_s5 : MonoBehaviour {

	void Start () {
	
		// The object is removed 20 seconds after it starts.
		Destroy(this.gameObject, 20f); // конечное время жизни объекта
		
	}
}
