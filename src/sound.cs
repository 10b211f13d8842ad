/*
 * Plays the attached AudioSource startPlayTime seconds after start; pressing F logs the current
 * game time.
 */
using UnityEngine;
using System.Collections;

public class sound : MonoBehaviour {

public float startPlayTime = 1;

	public IEnumerator Start () {

	AudioSource audio = GetComponent<AudioSource>();

	yield return new WaitForSeconds (startPlayTime);


	audio.Play();


		
	}

	public void Update () {

	if(Input.GetKeyDown(KeyCode.F))
	{
	print (Time.time);
	}

	}

}
