/*
 * Loads the scene at build index idOfLoadLevel when a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class enterToNextScene : MonoBehaviour {

	public int idOfLoadLevel = 1;
	
	public void OnTriggerEnter(Collider hit) {
	
		if(hit.gameObject.tag == "Player")
		{
			Application.LoadLevel(idOfLoadLevel);
		}
	
	}
}
