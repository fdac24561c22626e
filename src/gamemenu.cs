/*
 * Menu actions: changecontrols and changegears flip a saved PlayerPrefs flag and reload scene 1 so
 * the new value is read on load, and togaragee leads back to scene 0. The flags are cached in
 * Start, so each switch goes by the value the scene started with.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gamemenu : MonoBehaviour
{
    public int buttons;
    public int gears;
    public int isnewplayer;

    void Start()
    {
        buttons = PlayerPrefs.GetInt("buttons");
        gears = PlayerPrefs.GetInt("gears");
    }

    public void togaragee() {

        // New players are set back to bike 0 and skip the premium and ad checks.
        if (isnewplayer == 1)
        {

            GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
            PlayerPrefs.SetInt("mopo", 0);
            SceneManager.LoadScene(0);


        }
        else
        {

            GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();

            if (PlayerPrefs.GetInt("ispremium") == 1)
            {

                // Only this branch resets timeScale to 1 before loading.
                Time.timeScale = 1;
                SceneManager.LoadScene(0);

            }
            else
            {

                // Players without the premium flag get an ad here, and this branch does no scene
                // load itself.
                GameObject.Find("unityads").GetComponent<unityadsgamemode>().playrefillvideo2();

            }

        }

    }

    public void changecontrols() {

        GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();

        if (buttons == 1)
        {

            PlayerPrefs.SetInt("buttons", 0);
            SceneManager.LoadScene(1);

        }
        else
        {

            PlayerPrefs.SetInt("buttons", 1);
            SceneManager.LoadScene(1);

        }

    }

    public void changegears()
    {

        if (gears == 1)
        {

            gears = 0;
            PlayerPrefs.SetInt("gears", 0);
            SceneManager.LoadScene(1);

        }
        else
        {

            PlayerPrefs.SetInt("gears", 1);
            SceneManager.LoadScene(1);

        }

    }

}
