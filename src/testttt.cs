/*
 * Hides the renderer after 2 s, shows it after 2 more and hides it for good 5 s later, using a
 * coroutine started in Start.
 */
using UnityEngine;
using System.Collections;

public class testttt : MonoBehaviour {

	public void Start () {

	StartCoroutine(Blink());

	}

	public void Update () {

	}

	public IEnumerator Blink () {

	yield return new WaitForSeconds (2f);

		GetComponent<Renderer>().enabled = false;

	yield return new WaitForSeconds (2f);
	
	GetComponent<Renderer>().enabled = true;

	yield return new WaitForSeconds (5f);

		GetComponent<Renderer>().enabled = false;

	}
}
