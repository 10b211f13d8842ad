/*
 * Shows stage hints only on difficulty level 0: the first after hint_1_delay seconds, the second
 * when Hint_2_s4_ON is called, each in Russian or English by saved language; the button methods
 * hide them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hints_s4 : MonoBehaviour {

    public GameObject hint_1_s4;
    public GameObject hint_1_s4_RUS_text;
    public GameObject hint_1_s4_ENG_text;


    public GameObject hint_2_s4;
    public GameObject hint_2_s4_RUS_text;
    public GameObject hint_2_s4_ENG_text;


    public float hint_1_delay = 5f;

 
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the wait does not block other scripts.
    /// </summary>
    IEnumerator Start () {

        yield return new WaitForSeconds (hint_1_delay);

        
        if (PlayerPrefs.GetInt ("dif_level") == 0) {
            hint_1_s4.SetActive (true);
            if (PlayerPrefs.GetString ("Selected_Language") == "Russian") {
                hint_1_s4_RUS_text.SetActive (true);
            } else
                hint_1_s4_ENG_text.SetActive (true);
        }

    
    }



    public void Hint_2_s4_ON(){

        if (PlayerPrefs.GetInt ("dif_level") == 0) {
            hint_2_s4.SetActive (true);
            if (PlayerPrefs.GetString ("Selected_Language") == "Russian") {
                hint_2_s4_RUS_text.SetActive (true);
            } else
                hint_2_s4_ENG_text.SetActive (true);
        }


    }

  

    public void Hint_1_s4_Button(){

        // Only the container is hidden; the language text objects keep their active state.
        hint_1_s4.SetActive (false);


    }

    public void Hint_2_s4_Button(){

        hint_2_s4.SetActive (false);


    }


  
}
