/*
 * Trigger on the outer ring that shows particles while the inner ring overlaps it, and opens the
 * portal when object 1 touches it after rotation has stopped.
 */
using UnityEngine;

public class out_trig : MonoBehaviour {

public GameObject inner_4_particles;
private final_puzzle _final_puzzle;
public GameObject post_particle;

	public void Start () {
	
	// A scene object named final_puzzle carrying that component must exist.
	_final_puzzle = (final_puzzle)GameObject.Find ("final_puzzle").GetComponent(typeof(final_puzzle));

	}
	
	public void Update () {
	
	}


	public void OnTriggerStay (Collider col) {

		if(col.gameObject.tag == "inner")
		{
		inner_4_particles.SetActive(true);
		}

		// Counts only after the panel button has halted rotation.
		if(col.gameObject.name == "1" && _final_puzzle.startRot == false)
		{
		post_particle.SetActive(true);
		_final_puzzle.portal = true;
		}	
	}

	public void OnTriggerExit (Collider col) {

		inner_4_particles.SetActive(false);
	}
}
