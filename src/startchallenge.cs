/*
 * Shows a challenge button's medal and lock state and starts the challenge on click: check draws
 * the button from the saved record, and click stores the run's settings and loads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class startchallenge : MonoBehaviour
{
    public Sprite gold;
    public Sprite silver;
    public Sprite brown;

    public int challengenumber = 1;
    public int islocked = 1;
    public float myrecord = 999;
    public int targettimetogold = 10;

    public void check()
    {
        // Challenge 1 reads "102levelrecord"; a missing record reads 0 and shows no medal. With
        // target 10, a record of 9.5 gets gold, 11 gets silver (11 - 2 < 10) and 12.5 gets brown.
        myrecord = PlayerPrefs.GetFloat((challengenumber + 101).ToString() + "levelrecord");
        if (myrecord>0)
        {
            if (myrecord<targettimetogold)
            {
                transform.GetChild(0).GetComponent<Image>().sprite = gold;
            }
            else if (myrecord-2 < targettimetogold)
            {
                transform.GetChild(0).GetComponent<Image>().sprite = silver;
            }
            else
            {
                transform.GetChild(0).GetComponent<Image>().sprite = brown;
            }
        }
        if (islocked == 1)
        {
            GetComponent<Image>().color = Color.black;
        }
       
    }

    public void click()
    {
        if (islocked == 0)
        {
            // Stores level id 101 + challengenumber, the gold target and the moped shown by
            // rendercamera before loading.
            PlayerPrefs.SetInt("maa", 101 + challengenumber);
            PlayerPrefs.SetInt("targettime", targettimetogold);
            PlayerPrefs.SetInt("mopo", GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);
            GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
            SceneManager.LoadScene(1);
        }

    }

}
