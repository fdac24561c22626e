/*
 * Drives a walker that wakes when the mopo object comes near and becomes a ragdoll when hit. A
 * check every three seconds turns on the walk animation and faces mopo while it is within 150
 * units. While the walker is awake, Update measures the distance each frame, and under 1.6 units
 * it swaps the walker for a ragdoll and spawns coins. mopo is looked up by name after a one-second
 * wait and again whenever a distance read throws.
 */
using UnityEngine;
using System.Collections;

public class kavelija : MonoBehaviour
{
	public int touched;
    public int mytime;
    public int ready;
    public float distancee;
    public GameObject target;

    public GameObject mopo;
    //Kavelijan nukke.
    public GameObject rigidbodyhahmo;
    public int coins;

    public int kavelynumero = 1;
    public int liikkuva = 1;
    public int ready2 = 1;
    public int targetnumber;

    public GameObject[] targets = new GameObject[4];

    public GameObject coinobject;



    void Start()
    {

        gameObject.SendMessage("findparts");

        InvokeRepeating("checkifgo", 1, 3);

        GetComponent<Animation>().Play();


    }

    public IEnumerator findparts()
    {

        yield return new WaitForSeconds(1);

        mopo = GameObject.Find("mopo");

    }

    public IEnumerator findparts2()
    {

        // While ready2 is 0, both checkifgo and Update's hit test are paused until the one-second
        // lookup finishes.
        ready2 = 0;
        yield return new WaitForSeconds(1);

        mopo = GameObject.Find("mopo");

        ready2 = 1;

    }

    public void checkifgo() {

        if (ready2 == 1)
        {

            try
            {
                
                distancee = Vector3.Distance(mopo.transform.position, transform.position);

            }
            catch
            {

                mopo = GameObject.Find("mopo");

            }

            // The 150-unit wake radius is tested only every three seconds, so the walker can wake
            // or stop up to three seconds late.
            if (distancee < 150)
            {
                
                ready = 1;
                GetComponent<Animation>().enabled = true;

                transform.LookAt(mopo.transform);

            }
            else
            {

                GetComponent<Animation>().enabled = false;
                ready = 0;

            }

        }

    }

    public void Update()
    {
        if (ready == 1 && ready2 == 1)
        {

            try
            {

                distancee = Vector3.Distance(mopo.transform.position, transform.position);

            }
            catch
            {

                gameObject.SendMessage("findparts2");

            }

            // Hits use this per-frame distance, while checkifgo's reading decides only whether the
            // walker is awake.
            if (distancee < 1.6f)
            {

                touchme();

            }

        }

    }
    public void touchme()
    {

        // touched stops a second hit in the same frame, because Destroy takes effect only at the
        // end of the frame.
        if (touched == 0) {

            touched = 1;

            GameObject.Find("sound1").GetComponent<sound1>().soitaennatys();

            GameObject ragdoll = Instantiate(rigidbodyhahmo, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
            // Places the ragdoll one unit up and two units behind the walker's facing, with the
            // walker's rotation.
            ragdoll.transform.position = transform.position + new Vector3(0f,1f, 0) + transform.forward * -2;
            ragdoll.transform.localEulerAngles = transform.localEulerAngles;

            GameObject.Find("bikespawn").GetComponent<bikespawn>().spawncoinswheelie2();

            Destroy(gameObject);

        }

    }

}
