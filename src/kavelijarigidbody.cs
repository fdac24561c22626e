/*
 * Flings the ragdoll spawned by a walker and removes it later. findparts pushes one child body
 * with an impulse scaled by mopo's speed, then after 0.2 s turns on gravity for six bodies in the
 * hierarchy. FixedUpdate destroys the object after 201 physics steps.
 */
using UnityEngine;
using System.Collections;

public class kavelijarigidbody : MonoBehaviour
{
    int mytime;

    void Start()
    {
        gameObject.SendMessage("findparts");

    }

    public IEnumerator findparts() {

        // The vector transform.up times -5 times the bike speed is applied as a relative force, so
        // it is read in that body's local axes; a speed of 10 gives an impulse of length 50.
        transform.GetChild(0).transform.GetChild(1).transform.GetComponent<Rigidbody>().AddRelativeForce(transform.up * -GameObject.Find("mopo").GetComponent<BikeControl>().speed * 5, ForceMode.Impulse);

        // Gravity is switched on for the bodies only after this delay.
        yield return new WaitForSeconds(0.2f);

        transform.GetChild(0).transform.GetChild(1).transform.GetComponent<Rigidbody>().useGravity = true;
        transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).transform.GetComponent<Rigidbody>().useGravity = true;
        transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Rigidbody>().useGravity = true;
        transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Rigidbody>().useGravity = true;
        transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).transform.GetChild(0).transform.GetComponent<Rigidbody>().useGravity = true;
        transform.GetChild(0).transform.GetChild(1).transform.GetChild(2).transform.GetComponent<Rigidbody>().useGravity = true;

    }

    void FixedUpdate()
    {

        mytime++;

        // At the default 0.02 s fixed step, 201 steps is about four seconds.
        if (mytime > 200)
        {

            Destroy(gameObject);

        }

    }

}
