using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Attaches to an object but does nothing yet; both methods have empty bodies.
/// </summary>
public class renderiitietoo : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
public void checkmenow(){
		
	}
}
