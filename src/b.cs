/*
 * Sets notes_ON once all three note flags are true, checking each frame; nothing in this class
 * ever clears it again.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

[System.Serializable]
public class b : MonoBehaviour
{
	public bool notes_ON;
	public bool note_1_ON;
	public bool note_2_ON;
	public bool note_3_ON; 

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if(note_1_ON && note_2_ON && note_3_ON)
			notes_ON = true;
	}
}
