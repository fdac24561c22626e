using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The ride camera on "Main Camera". It follows the bike named "mopo" and shows its speed in km/h,
/// or in mph when ismails is 1.
/// </summary>
public class BikeCamera : MonoBehaviour {
	/// <summary>
	/// 1 while bound to a bike. A restart sets it to 0 until findparts2 finds the new bike.
	/// </summary>
	public int ready;
	public int ismails;
	public Transform target;
	public Text speedometer;
	public float distance = 6f;
	public float height = 2.5f;

	void Start () {
		ismails = PlayerPrefs.GetInt("ismails");
	}

	public void newtarget () {
		target = GameObject.Find("mopo").transform;
		ready = 1;
	}

	/// <summary>
	/// Sent after a restart. The wait lets the destroyed bike go before the new one is looked up.
	/// </summary>
	public IEnumerator findparts2 () {
		yield return new WaitForSeconds(1);
		newtarget();
	}

	void LateUpdate () {
		if(ready == 1){
			transform.position = target.position - target.forward * distance + Vector3.up * height;
			transform.LookAt(target);
			float kmh = target.GetComponent<BikeControl>().speed;
			if(ismails == 1){
				speedometer.text = Mathf.RoundToInt(kmh * 0.621371f) + " Mph";
			}
			else{
				speedometer.text = Mathf.RoundToInt(kmh) + " Km/h";
			}
		}
	}
}
