/*
 * Destroys its GameObject lifetime seconds after the component starts.
 */
using UnityEngine;

public class destoryAfter : MonoBehaviour {

	public float lifetime = 10;
	
	public void Start () {
		
		Destroy(gameObject, lifetime);
		
	}
}
