using UnityEngine;

/// <summary>
/// Sits on the ride bike's root ("mopo") beside its Rigidbody. It keeps the speed the other scripts
/// read, the gear the gear buttons change, and the state that pause, resume and the rewards keep.
/// </summary>
public class BikeControl : MonoBehaviour {
	/// <summary>
	/// Speed in km/h, taken from the Rigidbody's velocity every fixed step.
	/// </summary>
	public float speed;
	public int currentgear = 1;
	public int gears = 5;
	public float Wheelie;
	public float wheelieoli;
	public float accelFwd;
	/// <summary>
	/// 1 while the rider has control; the pause menu sets it to 0.
	/// </summary>
	public int ready = 1;
	public int olipaussil;
	/// <summary>
	/// Coins earned in this round.
	/// </summary>
	public int roundcoins;

	void FixedUpdate () {
		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
	}

	public void ShiftUp () {
		if(currentgear < gears){
			currentgear = currentgear + 1;
		}
	}

	public void ShiftDown () {
		if(currentgear > 1){
			currentgear = currentgear - 1;
		}
	}
}
