/*
 * Spawns one copy of the pigsss prefab at pigplace and names it "pigs"; after that, hitted makes
 * later hitnow calls do nothing.
 */
using UnityEngine;

public class sikalaan : MonoBehaviour {
public GameObject pigsss;

public int hitted;



	// Use this for initialization
	void Start () {
	}
	
public void hitnow(){
if(hitted==0){
hitted = 1;
GameObject pigss;
pigss = Object.Instantiate(pigsss,GameObject.Find("Canvas").transform.position,GameObject.Find("Canvas").transform.rotation);
pigss.transform.position = GameObject.Find("pigplace").transform.position;
pigss.name = "pigs";
}
}	
}
