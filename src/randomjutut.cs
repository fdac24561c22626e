/*
 * Activates one random child of six on start; checknow hides all six, then shows a new pick.
 */
using UnityEngine;

public class randomjutut : MonoBehaviour
{
	public int random;
	void Start ()
	{
		// Integer Range excludes 6, so 0 to 5; it may repeat the last pick.
		random = Random.Range (0, 6);
		transform.GetChild (random).gameObject.SetActive (true);
	}
	public void checknow()
	{
		random = Random.Range (0, 6);
		transform.GetChild (0).gameObject.SetActive (false);
		transform.GetChild (1).gameObject.SetActive (false);
		transform.GetChild (2).gameObject.SetActive (false);
		transform.GetChild (3).gameObject.SetActive (false);
		transform.GetChild (4).gameObject.SetActive (false);
		transform.GetChild (5).gameObject.SetActive (false);
		transform.GetChild (random).gameObject.SetActive (true);
	}
}
