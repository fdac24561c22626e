/*
 * Keeps a play counter in PlayerPrefs and runs the restart menu. restart2 sends new players back
 * to scene 0; otherwise premium players restart the bike directly and everyone else is sent to a
 * refill video.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class restart : MonoBehaviour {
	
	public int howmany;
	public int ispremium;
	public Vector3 gasposition;
	public int isoldnow;
	public int maxnumber=10;
	public int isadsend;
	public int tonextlevel;
	public int isnewplayer;
	
	// Use this for initialization
	void Start () {
		howmany=PlayerPrefs.GetInt("howmany");
		ispremium=PlayerPrefs.GetInt("ispremium");
	}
	
	public void plusone(){
	howmany=howmany+1;
	PlayerPrefs.SetInt("howmany", howmany);
	}
	public void removeall(){
		// Erases every PlayerPrefs key, coins and unlocks included.
		PlayerPrefs.DeleteAll();
	}
	public void fill5(){
		// The refill is not written to PlayerPrefs here. The cap is 10, or 5 after isold.
		howmany=maxnumber;
		GameObject.Find("gasbutton").GetComponent<Transform>().localPosition=gasposition;
		GameObject.Find("refillwindow").GetComponent<Transform>().localPosition=new Vector3(9999f,-20f,0f);
	}
	public void minusone(){
		// Premium players keep their count, though it is still saved.
		if(ispremium==0){
		howmany=howmany-1;
		}
		PlayerPrefs.SetInt("howmany", howmany);
	}
	public void isold(){
		isoldnow=1;
		maxnumber=5;
	}
	
	public void restart2(){
		if(isnewplayer==1){
			PlayerPrefs.SetInt("mopo",0);
			SceneManager.LoadScene(0);
		}
		else{
			GameObject.Find("menurestarttext").GetComponent<Text>().text="Restart";
			GameObject.Find("menuinfoa").GetComponent<Text>().text="Menu";
			GameObject.Find("gamemenu").transform.GetChild(6).gameObject.SetActive(true);
		// Reads the flag fresh from PlayerPrefs rather than the cached field.
		if(PlayerPrefs.GetInt("ispremium")==1){
		Time.timeScale = 1f;
		if(tonextlevel==0){
		// Both tonextlevel branches make the same call.
		GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
		}
		else{
			GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
		}
		}
		else{
		GameObject.Find("unityads").GetComponent<unityadsgamemode>().playrefillvideo();
		}
		GameObject.Find("gamemenu").GetComponent<Transform>().localPosition=new Vector3 (9990f,0,0);
		}
	}
	
		
	
}
