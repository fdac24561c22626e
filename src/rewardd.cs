/*
 * Button handler that notifies eventtracker and destroys its own object; both branches of click do
 * the same.
 */
using UnityEngine;

public class rewardd : MonoBehaviour {
	public int number;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void click(){
		if(number==0){		
			GameObject.Find("eventtracker").GetComponent<eventtracker>().avaatriplan();
			Destroy(gameObject);
		}
		else{
		GameObject.Find("eventtracker").GetComponent<eventtracker>().avaatriplan();
		Destroy(gameObject);		
		}
	}
	public void killme(){
		Destroy(gameObject);
	}
	
}
