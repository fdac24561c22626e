using UnityEngine;

/// <summary>
/// Holds the skid marks of the ride as its children.
/// </summary>
public class Skidmarks : MonoBehaviour {

	/// <summary>
	/// Removes the marks the last ride left.
	/// </summary>
	public void testtt () {
		for(int i = 0; i < transform.childCount; i++){
			Destroy(transform.GetChild(i).gameObject);
		}
	}
}
