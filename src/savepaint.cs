/*
 * Runs the paint shop for the bike shown on renderplace. loadmopo reads that bike's saved colours
 * and resets the price. paint1, paint2 and paint3 each set one of three price components and show
 * their sum. savepainttomopo charges the sum from saved coins, writes whatever the three public
 * colour fields hold under that bike's keys, and reloads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class savepaint : MonoBehaviour {
	
	public int mopo;
	public int savedbody;
	public int savedrim;
	public int savedchassis;
	public int hinta;
	public int hinta2;
	public int hinta3;
	public int coins;
	public int prize=99999;
	

	// Use this for initialization
	void Start () {
	
	}
	
	public void loadmopo () {
		
		mopo=GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
		savedbody=PlayerPrefs.GetInt(mopo+"bodycolor");
		savedrim=PlayerPrefs.GetInt(mopo+"rimcolor");
		savedchassis=PlayerPrefs.GetInt(mopo+"chassiscolor");
		// Zeroing the parts stops an earlier bike's selection from carrying into the new total.
		hinta=0;
		hinta2=0;
		hinta3=0;
		this.gameObject.transform.GetChild(1).GetComponent<Text>().text="0";
		
	}
	public void clear(){
		// After clear, a save writes colour 0 for all three slots.
		savedbody=0;
		savedchassis=0;
		savedrim=0;
		hinta=0;
		hinta2=0;
		hinta3=0;
		this.gameObject.transform.GetChild(1).GetComponent<Text>().text="0";
	}
	public void savepainttomopo(){
			
		coins=PlayerPrefs.GetInt("coins");
		// If coins fall short nothing is saved and no message is shown.
		prize=hinta+hinta2+hinta3;
		
		if(coins>=prize){
		coins=coins-prize;
		PlayerPrefs.SetInt("coins",coins);
		// The same keys are read back by loadmopo, and the rimcolor key also by renderpyoritys.
		PlayerPrefs.SetInt(mopo+"bodycolor",savedbody);
		PlayerPrefs.SetInt(mopo+"rimcolor",savedrim);
		PlayerPrefs.SetInt(mopo+"chassiscolor",savedchassis);
		PlayerPrefs.SetInt("mopo",mopo);		
		
		// timeScale is reset so the reloaded scene does not start paused.
		Time.timeScale=1;		
		Application.LoadLevel(0);	
		}		
	}
	public void paint1(int prizee){
		// The tier comes from rendercamera on each call, not from the mopo field. Ids under 6 use
		// the cheapest table, 6 to 9 the middle one, and the rest the dearest. For example, bike 7
		// with choice 9 costs 40000. A choice above 11 leaves hinta unchanged.
		if(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo<6){
		if(prizee<7){
			hinta=5000;
		}
		else if(prizee==7){
			hinta=10000;
		}
		else if(prizee==8){
			hinta=15000;
		}
		else if(prizee==9){
			hinta=20000;
		}
		else if(prizee==10){
			hinta=30000;
		}		
		else if(prizee==11){
			hinta=40000;
		}
		}
		else if(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo<10){
		if(prizee<7){
			hinta=10000;
		}
		else if(prizee==7){
			hinta=20000;
		}
		else if(prizee==8){
			hinta=30000;
		}
		else if(prizee==9){
			hinta=40000;
		}
		else if(prizee==10){
			hinta=50000;
		}		
		else if(prizee==11){
			hinta=60000;
		}
		}
		else{
		if(prizee<7){
			hinta=20000;
		}
		else if(prizee==7){
			hinta=40000;
		}
		else if(prizee==8){
			hinta=50000;
		}
		else if(prizee==9){
			hinta=60000;
		}
		else if(prizee==10){
			hinta=80000;
		}		
		else if(prizee==11){
			hinta=100000;
		}
		}
		// The label shows all three components together, so it stays correct whichever slot
		// changed last.
		this.gameObject.transform.GetChild(1).GetComponent<Text>().text=(hinta+hinta2+hinta3).ToString();
	}
	public void paint2(int prizee){
		if(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo<6){
		if(prizee<7){
			hinta2=5000;
		}
		else if(prizee==7){
			hinta2=10000;
		}
		else if(prizee==8){
			hinta2=15000;
		}
		else if(prizee==9){
			hinta2=20000;
		}
		else if(prizee==10){
			hinta2=30000;
		}		
		else if(prizee==11){
			hinta2=40000;
		}
		}
		else if(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo<10){
		if(prizee<7){
			hinta2=10000;
		}
		else if(prizee==7){
			hinta2=20000;
		}
		else if(prizee==8){
			hinta2=30000;
		}
		else if(prizee==9){
			hinta2=40000;
		}
		else if(prizee==10){
			hinta2=50000;
		}		
		else if(prizee==11){
			hinta2=60000;
		}
		}
		else{
		if(prizee<7){
			hinta2=20000;
		}
		else if(prizee==7){
			hinta2=40000;
		}
		else if(prizee==8){
			hinta2=50000;
		}
		else if(prizee==9){
			hinta2=60000;
		}
		else if(prizee==10){
			hinta2=80000;
		}		
		else if(prizee==11){
			hinta2=100000;
		}
		}
		this.gameObject.transform.GetChild(1).GetComponent<Text>().text=(hinta+hinta2+hinta3).ToString();
	}
	public void paint3(int prizee){
		if(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo<6){
		if(prizee<7){
			hinta3=5000;
		}
		else if(prizee==7){
			hinta3=10000;
		}
		else if(prizee==8){
			hinta3=15000;
		}
		else if(prizee==9){
			hinta3=20000;
		}
		else if(prizee==10){
			hinta3=30000;
		}		
		else if(prizee==11){
			hinta3=40000;
		}
		}
		else if(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo<10){
		if(prizee<7){
			hinta3=10000;
		}
		else if(prizee==7){
			hinta3=20000;
		}
		else if(prizee==8){
			hinta3=30000;
		}
		else if(prizee==9){
			hinta3=40000;
		}
		else if(prizee==10){
			hinta3=50000;
		}		
		else if(prizee==11){
			hinta3=60000;
		}
		}
		else{
		if(prizee<7){
			hinta3=20000;
		}
		else if(prizee==7){
			hinta3=40000;
		}
		else if(prizee==8){
			hinta3=50000;
		}
		else if(prizee==9){
			hinta3=60000;
		}
		else if(prizee==10){
			hinta3=80000;
		}		
		else if(prizee==11){
			hinta3=100000;
		}
		}
		this.gameObject.transform.GetChild(1).GetComponent<Text>().text=(hinta+hinta2+hinta3).ToString();
	}
}
