/*
 * Spins the object one degree about Z each frame, frame-rate dependent.
 */
using UnityEngine;

public class pyorii : MonoBehaviour
{
	void Start ()
	{
	}
	void Update () 
	{
		transform.Rotate (0, 0, 1);
	}

}
