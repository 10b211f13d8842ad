/*
 * When the player enters, activates the puzzle, waits hint_1_delay seconds, sends Hint_2_s5_ON to
 * the general scripts object and destroys this trigger.
 */
using UnityEngine;
using System.Collections;

public class puzzle_2_On_TRIG : MonoBehaviour {

	public IEnumerator OnTriggerEnter (Collider hit) {

		if(hit.gameObject.tag == "Player")
		{

		Puzzle_2.SetActive(true);

		yield return new WaitForSeconds (hint_1_delay);						//пауза
        GENERAL_SCRIPTS.SendMessage("Hint_2_s5_ON"); 
        Destroy(this.gameObject);
		}
	}
	
	public GameObject Puzzle_2;
	public float hint_1_delay = 5f;
	public GameObject GENERAL_SCRIPTS;
	
}
