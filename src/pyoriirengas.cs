/*
 * Turns the first three children ten degrees about X and Z every frame.
 */
using UnityEngine;

public class pyoriirengas : MonoBehaviour
{
	void Start ()
	{
	}
	void Update () 
	{
		transform.GetChild (0).transform.Rotate(10,0,10);
		transform.GetChild (1).transform.Rotate(10,0,10);
		transform.GetChild (2).transform.Rotate(10,0,10);
	}

}
