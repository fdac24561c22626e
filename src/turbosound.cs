using UnityEngine;
using System.Collections;

/// <summary>
/// The turbo sound on "sound4". While ready is 1 its pitch follows the speed of the bike.
/// </summary>
public class turbosound : MonoBehaviour {
	public int ready = 1;
	public GameObject mopo;

	void Start () {
		gameObject.SendMessage("findparts");
	}

	/// <summary>
	/// Sent again after a restart; the wait lets the old bike go before the new one is found.
	/// </summary>
	public IEnumerator findparts () {
		yield return new WaitForSeconds(1);
		mopo = GameObject.Find("mopo");
	}

	void Update () {
		if(ready == 1 && mopo){
			GetComponent<AudioSource>().pitch = 1f + mopo.GetComponent<BikeControl>().speed / 100f;
		}
	}
}
