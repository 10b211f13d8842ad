/*
 * Starts the background audio after startPlayTime seconds, and once sound_back_OFF is set, fades
 * the volume to zero over timeOfSoundOFF seconds.
 */
using UnityEngine;
using System.Collections;

public class sound_back_s5 : MonoBehaviour {

public float startPlayTime = 1;
public bool sound_back_OFF;
private AudioSource _audio;
private float _time;
public float timeOfSoundOFF = 3;
public float startVolume;

	public IEnumerator Start () {
	
	_audio = GetComponent<AudioSource>();

	yield return new WaitForSeconds (startPlayTime);

	_audio.Play();
	// The fade starts from the volume read here.
	startVolume = _audio.volume;

	}
	
	void Update () {
	
	if(sound_back_OFF)
	{
	_audio.volume = Mathf.Lerp(startVolume, 0, _time);
	_time += Time.deltaTime / timeOfSoundOFF;
	}
	}
	
	/// <summary>
	/// Being an iterator, this does nothing unless run through StartCoroutine.
	/// </summary>
	public IEnumerator Sound_back_OFF()
	{
	yield return new WaitForSeconds (4f);
	sound_back_OFF = true;
	
	}
}
