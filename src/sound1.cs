/*
 * Plays the game's sound effects through this object's AudioSource, one public method per effect;
 * sliderpaintchange reaches it through an object named sound1. Most methods turn off looping, stop
 * the source and reset pitch to 1 before a PlayOneShot, so a loop started by soitakumenpoltto ends
 * first. A few skip those steps or add a random pick or a playing check, and idlesounds starts
 * looped playback after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sound1 : MonoBehaviour
{
    public AudioClip startsound;
    public AudioClip idlesound;
    public AudioClip record;
    public AudioClip record2;
    public AudioClip record3;
    public AudioClip record4;
    public AudioClip blowoff;
    public AudioClip rengasalas;
    public AudioClip suttaa;
    public AudioClip moottoriminus;
    public AudioClip cash;
    public AudioClip licenceplate;
    public AudioClip licenceplate2;
    public AudioClip explosion;
    public AudioClip tail;
    public AudioClip spray;
    public AudioClip buttonpush;
    public AudioClip kissa1;
    public AudioClip kissa2;
    public AudioClip possu1;
    public AudioClip possu2;
    // Use this for initialization
    void Start()
    {
        // Plays once at start, without touching loop or pitch.
        GetComponent<AudioSource>().PlayOneShot(startsound);
    }
    


    public void soitaennatys()
    {
        // With ints, Random.Range excludes the upper bound, so rand is 0 to 4. Values 1, 2 and 3
        // pick record2, record and record3, and both 0 and 4 fall to record4, giving it two
        // chances in five.
        int rand = Random.Range(0, 5);
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        if (rand == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(record2);
        }
        else if (rand == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(record);
        }
        else if (rand == 3)
        {
            GetComponent<AudioSource>().PlayOneShot(record3);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(record4);
        }
    }

    public void soitakissa()
    {
        // rand is 0 or 1, an even pick. This method does not stop the source, so the clip plays
        // over anything running; soitapossu works the same way.
        int rand = Random.Range(0, 2);
        transform.GetComponent<AudioSource>().pitch = 1f;
        if (rand == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(kissa1);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(kissa2);
        }
    }
    public void soitapossu()
    {
        int rand = Random.Range(0, 2);
        transform.GetComponent<AudioSource>().pitch = 1f;
        if (rand == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(possu1);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(possu2);
        }
    }




    public void soitatail()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(tail);
    }

    public void soitabuttonpush()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(buttonpush);
    }
    public void soitalicence()
    {
        // Skipped while the source reports playing, so repeated calls don't layer the clip;
        // soitalicence2 does the same with the second clip.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().Stop();
            transform.GetComponent<AudioSource>().pitch = 1f;
            GetComponent<AudioSource>().PlayOneShot(licenceplate);
        }
    }
    public void soitalicence2()
    {
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().Stop();
            transform.GetComponent<AudioSource>().pitch = 1f;
            GetComponent<AudioSource>().PlayOneShot(licenceplate2);
        }
    }
    public void soitaalennus()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(moottoriminus);
    }
    public void soitaspray()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(spray);
    }
    public void soitapaukku()
    {
        // Neither stops the source nor resets pitch, so the explosion layers over current playback
        // at the current pitch.
        GetComponent<AudioSource>().PlayOneShot(explosion);
    }
    public void soitaosto()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(cash);
    }
    /// <summary>
    /// Loops the clip assigned to the AudioSource itself, not a field here, until lopetakumenpoltto
    /// or any method that calls Stop.
    /// </summary>
    public void soitakumenpoltto()
    {
        GetComponent<AudioSource>().loop = true;
        GetComponent<AudioSource>().Play();
        transform.GetComponent<AudioSource>().pitch = 1f;
    }
    public void lopetakumenpoltto()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
    }

    public void soitarengas()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(rengasalas);
    }
    public void soitablowoff()
    {
        // The only method that sets volume, forcing it to full.
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(blowoff);
    }
    /// <summary>
    /// Must be run with StartCoroutine; after one second it loops the source's assigned clip.
    /// </summary>
    public IEnumerator idlesounds()
    {
        yield return new WaitForSeconds(1.0f);
        this.GetComponent<AudioSource>().loop = true;
        this.GetComponent<AudioSource>().Play();
    }
}
