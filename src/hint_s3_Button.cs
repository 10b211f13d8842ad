/*
 * Hint_s3_Button deactivates the assigned object s and does nothing else.
 */
using Boo.Lang;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class hint_s3_Button : MonoBehaviour
{
	public GameObject s;
	public virtual void Hint_s3_Button()
	{
		s.SetActive(false);
	}

}
