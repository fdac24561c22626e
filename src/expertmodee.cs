/*
 * Sets a toggle from the saved expertmode flag and removes the gear button when the mode is off or
 * bike 0, 23 or 25 is selected; click saves the toggle and reloads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class expertmodee : MonoBehaviour
{
    public int paalla;
    public int ready;

    void Start()
    {

        paalla = PlayerPrefs.GetInt("expertmode");

        if ( paalla == 1 ) {

            GameObject.Find ("Toggle").GetComponent<Toggle> ().isOn = true;

            if (PlayerPrefs.GetInt ("mopo") == 0 || PlayerPrefs.GetInt ("mopo") == 23 || PlayerPrefs.GetInt ("mopo") == 25) {

                Destroy( GameObject.Find ("gearbutton" ) );

            }

        } else {
            //vaihteet ei käytössä

            Destroy( GameObject.Find ("gearbutton" ) );

        }

    }

    public void click() {

        // ready starts at 0 unless set in the inspector or by other code, and until it is 1 clicks
        // are ignored.
        if (ready == 1) {

            if (GameObject.Find ("Toggle").GetComponent<Toggle> ().isOn) {

                PlayerPrefs.SetInt ("expertmode", 1);

            } else {

                PlayerPrefs.SetInt ("expertmode", 0);

            }

            Application.LoadLevel(0);

        }

    }

}
