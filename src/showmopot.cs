/*
 * Randomly activates one of the first two children; Random.Range(0,2) returns 0 or 1.
 */
using UnityEngine;
public class showmopot : MonoBehaviour {

	void Start () {
		int nakyy = Random.Range(0,2);
		if(nakyy == 0){
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
		}
		else{
			gameObject.transform.GetChild(1).gameObject.SetActive(true);
		}
	}
}
