/*
 * Blinks the object's mesh renderer by switching it on and off on a physics-step counter.
 */
using UnityEngine;

public class flarekoodi : MonoBehaviour
{
    public float mytime;
    public float paalla;

    void Start()
    {


    }

    void FixedUpdate()

    {

        mytime++;

        // The counter resets after 21 steps, so at Unity's default 0.02 s fixed step the mesh
        // switches about every 0.42 s.
        if (mytime > 20)
        {

            if (paalla == 0)
            {

                paalla = 1;

                GetComponent<MeshRenderer>().enabled = true;

                mytime = 0;

            }
            else
            {

                paalla = 0;
                
                GetComponent<MeshRenderer>().enabled = false;

                mytime = 0;

            }

        }


    }

}
