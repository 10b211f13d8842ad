/*
 * Shows two hints on request, only when the saved difficulty level is 0, choosing Russian text
 * when that language is saved and English otherwise; the button methods hide each hint's
 * container.
 */
using UnityEngine;

[System.Serializable]
public class hints_s5 : MonoBehaviour {

    public GameObject hint_1_s5;

    public GameObject hint_1_s5_RUS_text;
    public GameObject hint_1_s5_ENG_text;



    public GameObject hint_2_s5;
    public GameObject hint_2_s5_RUS_text;
    public GameObject hint_2_s5_ENG_text;




 

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so an unset difficulty also shows hints.
    /// </summary>
    public void Hint_1_s5_ON(){

        if (PlayerPrefs.GetInt ("dif_level") == 0) {
            hint_1_s5.SetActive (true);
            if (PlayerPrefs.GetString ("Selected_Language") == "Russian") {
                hint_1_s5_RUS_text.SetActive (true);
            } else
                hint_1_s5_ENG_text.SetActive (true);
        }


    }

    public void Hint_2_s5_ON () {

        if (PlayerPrefs.GetInt ("dif_level") == 0) {
            hint_2_s5.SetActive (true);
            if (PlayerPrefs.GetString ("Selected_Language") == "Russian") {
                hint_2_s5_RUS_text.SetActive (true);
            } else
                hint_2_s5_ENG_text.SetActive (true);
        }


    }




    public void Hint_1_s5_Button(){

        hint_1_s5.SetActive (false);


    }

    public void Hint_2_s5_Button(){

        hint_2_s5.SetActive (false);


    }


  
}
