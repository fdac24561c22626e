/*
 * Drives a spinning bike preview. Start reads the bike id from the rendercamera on "renderplace"
 * and loads that bike's saved exhaust, rim and brake choices from PlayerPrefs. While pyorii is 1,
 * each frame rotates the object, activates the chosen child under each part holder, and reapplies
 * the saved rim colour from paintcolors to every object tagged "rim". The turbo scale for bikes 15
 * and 16 is applied every frame whatever pyorii holds. stop() halts this per-frame work and ok()
 * resumes it.
 */
using UnityEngine;

public class renderpyoritys : MonoBehaviour {
	public int mopo;
	public int colornumber;
	public int pyorii=1;
	public int parts1=1;
	public int parts2=1;
	public int parts3=1;
	public GameObject[] respawns;
	// Use this for initialization
	void Start () {
		// The bike id comes from the renderplace object, so that object must exist when this
		// starts.
		mopo= GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
		// Keys are the int id joined to a suffix, so bike 3 reads "3exhaust". A missing key
		// returns 0, which matches none of the Update branches, so those children keep whatever
		// active state they already have.
		parts1=PlayerPrefs.GetInt(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo+"exhaust");
		parts2=PlayerPrefs.GetInt(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo+"rim");
		parts3=PlayerPrefs.GetInt(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo+"brake");
	}

	public void Update () {
		if(pyorii==1){
		// 0.2 degrees around Y per frame, so the spin speed follows the frame rate.
		transform.Rotate(0,0.2f,0);
		
		// Values 1 to 3 pick which one of the first three children is active; any other value
		// leaves them untouched.
		if(parts1==1){
		GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(true);
		GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
		}
		else if(parts1==2){
		GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
		GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
		}
		else if(parts1==3){
		GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
		}
		// The back wheel uses children 1 to 3 while the front wheel uses 0 to 2, so the same rim
		// choice maps to different child indices on each.
		if(parts2==1){
		GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
		GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
		GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
		GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
		GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
		}
		else if(parts2==2){
		GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(true);
		GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
		GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(true);
		GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
		}
		else if(parts2==3){
		GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
		GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(true);
		GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(true);
		}
		if(parts3==1){
		GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(true);
		GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
		}
		else if(parts3==2){
		GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(true);
		GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
		}
		else if(parts3==3){
		GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(true);
		}	
		// Reread every frame, so a rim colour saved while this scene runs shows up without
		// reloading.
		colornumber=PlayerPrefs.GetInt(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo+"rimcolor");
		respawns=GameObject.FindGameObjectsWithTag("rim");
		foreach(GameObject respawn in respawns) {
		// Colours 1 to 8 map to rimcolor1 to rimcolor8; 0 or any other value leaves the current
		// material in place.
		if(colornumber==1){
	       respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor1;
		}
		else if(colornumber==2){
	       respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor2;
		}
		else if(colornumber==3){
	       respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor3;
		}
		else if(colornumber==4){
	       respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor4;
		}
		else if(colornumber==5){
	       respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor5;
		}
		else if(colornumber==6){
	       respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor6;
		}
		else if(colornumber==7){
	       respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor7;
		}
		else if(colornumber==8){
	       respawn.gameObject.GetComponent<Renderer>().material = GameObject.Find("paintcolors").GetComponent<paintcolors>().rimcolor8;
		}
		}
}
		// Level 10 gives 0.6 + 10 × 0.021 = 0.81 on X and Y, while Z stays 0.6. The key is
		// "mopo15turbo" for bike 15.
		if(mopo==15){
			int turbolevel=PlayerPrefs.GetInt("mopo"+mopo+"turbo");
			GameObject.Find("turbo2").transform.localScale=new Vector3(0.6f+(turbolevel*0.021f), 0.6f+(turbolevel*0.021f),0.6f);		
		}
		if(mopo==16){
			int turbolevel=PlayerPrefs.GetInt("mopo"+mopo+"turbo");
			GameObject.Find("turbo2").transform.localScale=new Vector3(0.6f+(turbolevel*0.021f), 0.6f+(turbolevel*0.021f),0.6f);		
		}
}
/// <summary>
/// Snaps to 90 degrees on Y and stops the spin along with the per-frame part and colour refresh.
/// </summary>
public void stop(){
		pyorii=0;
		transform.localEulerAngles = new Vector3(0,90f,0);
}
public void ok(){
	// The angle is not restored, so spinning resumes from wherever stop left it.
	pyorii=1;
}
}
