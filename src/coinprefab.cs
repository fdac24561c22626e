using UnityEngine;

/// <summary>
/// A popup text on the Canvas. It counts fixed steps and removes itself past maxtime.
/// </summary>
public class coinprefab : MonoBehaviour {
	public float maxtime = 100f;
	float mytime;

	void FixedUpdate () {
		mytime++;
		if(mytime > maxtime){
			Destroy(gameObject);
		}
	}
}
