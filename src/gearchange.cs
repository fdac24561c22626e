/*
 * Passes a button press to the mopo object's BikeControl: isup 0 shifts down, and any other value
 * shifts up.
 */
using UnityEngine;

public class gearchange : MonoBehaviour
{
    public int isup;

    void Start()
    {


    }

    public void changegear()
    {

        if (isup == 0)
        {

            GameObject.Find("mopo").GetComponent<BikeControl>().ShiftDown();

        }
        else
        {

            GameObject.Find("mopo").GetComponent<BikeControl>().ShiftUp();

        }

    }

}
