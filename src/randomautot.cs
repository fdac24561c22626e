/*
 * Shows one of three child variants at random on start, and checknow rerolls which one is shown.
 */
using UnityEngine;

public class randomautot : MonoBehaviour
{
	public int random;
	void Start ()
	{
		// Integer Range excludes the max, so random is 0, 1 or 2.
		random = Random.Range (0, 3);
		transform.GetChild (random).gameObject.SetActive (true);
	}
	public void checknow()
	{
		random = Random.Range (0, 3);
		transform.GetChild (0).gameObject.SetActive (false);
		transform.GetChild (1).gameObject.SetActive (false);
		transform.GetChild (2).gameObject.SetActive (false);

		transform.GetChild (random).gameObject.SetActive (true);
	}
}
