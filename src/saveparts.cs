/*
 * Keeps one vehicle's chosen exhaust, rim and brake variants, shows them in the scene, and saves
 * them to PlayerPrefs when the player can pay for them. The vehicle is identified by the int mopo,
 * read from the rendercamera component on "renderplace". Each saved key is that number followed by
 * a part name, so every vehicle has its own selection. loadparts and the coroutine loadpartss read
 * those keys and switch on one child of the matching scene object. clear puts the first variants
 * back on screen, check shows the sum of the three price fields, and savepartsnow takes that sum
 * from the stored "coins" before writing the selection.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Collections;

public class saveparts : MonoBehaviour
{
    /// <summary>
    /// Selected exhaust variant, from 0 to 5. Both 0 and 1 show child 0 of "putkenpaikka1", and 2
    /// to 5 show children 1 to 4. Any other value matches no branch, so the children keep whatever
    /// state they already had.
    /// </summary>
    public int exhaust;
    /// <summary>
    /// Selected rim variant, from 0 to 5. It drives two objects with different index bases:
    /// "WheelBack1" uses children 1 to 5 and "WheelFront1" uses children 0 to 4. For example, rim 3
    /// turns on back child 3 and front child 2.
    /// </summary>
    public int rim;
    /// <summary>
    /// Selected brake variant, from 0 to 5, shown by switching on one child (0 to 4) of "Steer1".
    /// As with the other parts, 0 and 1 show the same first child.
    /// </summary>
    public int brake;
    /// <summary>
    /// One of three price fields. check and savepartsnow only ever use their sum, so it makes no
    /// difference which field holds which part's cost.
    /// </summary>
    public int prize;
    public int prize2;
    public int prize3;
    /// <summary>
    /// Vehicle number used as the prefix of every per-vehicle PlayerPrefs key. Adding an int to a
    /// string concatenates them, so mopo 2 gives keys such as "2exhaust", "2rim" and "2brake".
    /// </summary>
    public int mopo;
    /// <summary>
    /// Working copy of the "coins" PlayerPrefs value. It is only read and updated inside
    /// savepartsnow.
    /// </summary>
    public int coins;
    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Coroutine version of loadparts that waits 0.1 seconds before reading anything. The vehicle
    /// number is therefore taken from rendercamera at least one frame after the coroutine starts.
    /// It has to be run with StartCoroutine; calling it directly only creates the enumerator, and
    /// nothing is loaded.
    /// </summary>
    public IEnumerator loadpartss()
    {
        yield return new WaitForSeconds(0.1f);
        // The vehicle number is read again on every load, so the parts shown always belong to
        // whichever vehicle rendercamera holds at that moment.
        mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
        // PlayerPrefs.GetInt returns 0 for a key that was never written. A vehicle with no saved
        // exhaust therefore falls into the first branch and shows child 0, the same as variant 1.
        exhaust = PlayerPrefs.GetInt(mopo + "exhaust");
        // Each branch turns on exactly one of children 0 to 4 and turns off the other four. This
        // way switching from any earlier variant leaves a single exhaust visible.
        if (exhaust == 1 || exhaust == 0)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 2)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 3)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 4)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 5)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(true);
        }
        // Same pattern for rims, but two objects are updated together so the back and front wheels
        // always match. The back wheel's child 0 is never touched here.
        rim = PlayerPrefs.GetInt(mopo + "rim");
        if (rim == 1 || rim == 0)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 2)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 3)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 4)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 5)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(true);
        }
        // The brake value is applied to the children of "Steer1". A missing key reads as 0 and
        // shows child 0.
        brake = PlayerPrefs.GetInt(mopo + "brake");
        if (brake == 1 || brake == 0)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 2)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 3)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 4)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 5)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(true);
        }
        // After loading, the three prices are zeroed. Until something sets them again, check
        // displays 0 and savepartsnow charges nothing.
        prize3 = 0;
        prize = 0;
        prize2 = 0;
    }
    /// <summary>
    /// Does the same as loadpartss, but runs at once, with no wait, in the calling frame.
    /// </summary>
    public void loadparts()
    {
        // GameObject.Find only finds active objects. If "renderplace" is missing or inactive, it
        // returns null and the GetComponent call that follows throws, stopping the load before any
        // part is changed.
        mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
        // Key example: with mopo 4, this reads "4exhaust", and a vehicle never saved reads 0.
        exhaust = PlayerPrefs.GetInt(mopo + "exhaust");
        // The branches run 0/1, 2, 3, 4, 5. In each one, a single child of "putkenpaikka1" ends up
        // active.
        if (exhaust == 1 || exhaust == 0)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 2)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 3)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 4)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 5)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(true);
        }
        // Rim branches: a value v from 2 to 5 turns on back child v and front child v−1. Values 0
        // and 1 turn on back child 1 and front child 0.
        rim = PlayerPrefs.GetInt(mopo + "rim");
        if (rim == 1 || rim == 0)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 2)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 3)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 4)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 5)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(true);
        }
        // Brake branches: a value v from 2 to 5 turns on "Steer1" child v−1, and 0 or 1 turns on
        // child 0.
        brake = PlayerPrefs.GetInt(mopo + "brake");
        if (brake == 1 || brake == 0)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 2)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 3)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 4)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 5)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(true);
        }
        // Zeroed here for the same reason as in the coroutine, so the displayed total starts from
        // 0 after a load.
        prize3 = 0;
        prize = 0;
        prize2 = 0;
    }

    /// <summary>
    /// Resets the selection fields and prices to 0 and shows the first variant of every part.
    /// PlayerPrefs are not changed, so a later loadparts brings the saved selection back.
    /// </summary>
    public void clear()
    {

        exhaust = 0;
        prize = 0;
        rim = 0;
        brake = 0;
        prize2 = 0;
        prize3 = 0;
        // Child 1 of this object holds the Text that shows the price total, the same one check
        // writes to. prize was just set to 0, so this shows "0".
        gameObject.transform.GetChild(1).GetComponent<Text>().text = prize.ToString();
        // Exhaust goes back to child 0. This is what a stored exhaust of 0 or 1 would show on
        // load.
        GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        // Rims go back to back child 1 and front child 0, the same pair a rim of 0 or 1 shows on
        // load.
        GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
        GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        // Brake goes back to "Steer1" child 0.
        GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
    }

    /// <summary>
    /// Charges the current price total and, only if the player can pay, saves the three selected
    /// parts for the vehicle now on show. If they cannot pay, nothing is written.
    /// </summary>
    public void savepartsnow()
    {
        // The balance is read fresh from PlayerPrefs, not from the field, so the check uses the
        // stored value.
        coins = PlayerPrefs.GetInt("coins");
        // The check allows paying the exact balance. For example, with coins 500 and prices 200,
        // 300 and 0, the total is 500, the purchase goes through, and the saved coins become 0.
        // With prices all at 0 it always goes through.
        if (coins >= prize + prize2 + prize3)
        {
            coins = coins - (prize + prize2 + prize3);
            // The new balance is written before the parts. If a later Find fails and throws, the
            // coins are already deducted in PlayerPrefs.
            PlayerPrefs.SetInt("coins", coins);
            // The vehicle number is taken again at save time, so the parts are stored under the
            // vehicle currently held by rendercamera.
            mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
            PlayerPrefs.SetInt(mopo + "exhaust", exhaust);
            // Sets a per-variant flag key to 1. For example, mopo 2 with exhaust 3 writes
            // "2exhaustpaid3". After clear, the variant is 0, so "2exhaustpaid0" is written.
            PlayerPrefs.SetInt(mopo + "exhaustpaid" + exhaust, 1);
            PlayerPrefs.SetInt(mopo + "rim", rim);
            // Rim flag in the same style, such as "2rimpaid5" for rim 5 on vehicle 2.
            PlayerPrefs.SetInt(mopo + "rimpaid" + rim, 1);
            PlayerPrefs.SetInt(mopo + "brake", brake);
            // Brake flag in the same style, such as "2brakepaid1".
            PlayerPrefs.SetInt(mopo + "brakepaid" + brake, 1);
            // Also stores the vehicle number under the plain key "mopo", separate from the
            // per-vehicle part keys.
            PlayerPrefs.SetInt("mopo", mopo);
            // Moves the parts menu to local x 9990, far to the side of where the shop menu sits at
            // the origin, after a successful purchase.
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            // Then calls soitaosto on the sound1 component, only on the success path.
            GameObject.Find("sound1").GetComponent<sound1>().soitaosto();
            // Formats the new balance with spaces every three digits, from the right. The later
            // insert is made first so the earlier index still points at the right place. For
            // example, 12345678 becomes "12345 678" and then "12 345 678".
            if (coins > 9999999 && coins <= 99999999)
            {
                // Eight digits: the spaces go after positions 5 and 2.
                GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(5, " ").Insert(2, " ");
            }
            else if (coins > 999999 && coins <= 9999999)
            {
                // Seven digits: for example, 1234567 becomes "1234 567" and then "1 234 567".
                GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(4, " ").Insert(1, " ");
            }
            else if (coins > 99999 && coins <= 999999)
            {
                // Six digits: for example, 123456 becomes "123 456".
                GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(3, " ");
            }
            else if (coins > 9999 && coins <= 99999)
            {
                // Five digits: for example, 12345 becomes "12 345".
                GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(2, " ");
            }
            else if (coins > 999 && coins <= 9999)
            {
                // Four digits: for example, 1234 becomes "1 234". Here plain ToString() gives the
                // same digits as "#" for a positive number.
                GameObject.Find("coins").GetComponent<Text>().text = coins.ToString().Insert(1, " ");
            }
            else
            {
                // Values up to 999 are shown as they are, and 0 appears as "0". A balance above
                // 99999999 also lands here and is shown with no spaces.
                GameObject.Find("coins").GetComponent<Text>().text = coins.ToString();
            }
        }
        else {
            // When the total is more than the balance, nothing is saved and coins stay as they
            // were. Only "shopmenu" is moved to the local origin.
            GameObject.Find("shopmenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// Shows the sum of the three prices in child 1's Text, the same label clear resets to "0", so
    /// the player sees what savepartsnow would charge.
    /// </summary>
    public void check()
    {
        gameObject.transform.GetChild(1).GetComponent<Text>().text = (prize + prize2 + prize3).ToString();
    }
}
