/*
 * When the player enters, turns on two sound objects, slows final_puzzle's rings to 10 degrees per
 * second each way and destroys this trigger so it fires once.
 */
using UnityEngine;

public class trig_slow_speed : MonoBehaviour {

	public final_puzzle _final_puzzle;
	public GameObject trig_sound;
	public GameObject sound_final_puzzle_4_particles;

	public void Start () {
	
	// The found component replaces any inspector assignment.
	_final_puzzle = (final_puzzle)GameObject.Find ("final_puzzle").GetComponent(typeof(final_puzzle));

	}


	public void Update () {
	
	}

	public void OnTriggerEnter (Collider other) {
	
	if(other.gameObject.tag == "Player")
	{
	trig_sound.SetActive(true);
	sound_final_puzzle_4_particles.SetActive(true);
	_final_puzzle.speed_inner_onStart = -10;
	_final_puzzle.speed_out_onStart = 10;
	Destroy(this.gameObject);
	}
	
	}
}
