/*
 * Track button. On start it shows "Select" when PlayerPrefs marks this maanumero as unlocked. On
 * click it either loads scene 1 for an unlocked track or, if coins cover prize, spends them,
 * unlocks the track and loads.
 */
using UnityEngine;
using UnityEngine.UI;
public class selecttrack : MonoBehaviour {
	public int maanumero; 
	public int unlocked;
	public int coinsis;
	public int prize = 10000;
	void Start () { 
		if (maanumero != 0 || maanumero != 666 || maanumero != 999){
			if(PlayerPrefs.HasKey("unlockedmaa" + maanumero)){
				unlocked = PlayerPrefs.GetInt("unlockedmaa" + maanumero);
				if(unlocked == 1){
					transform.GetChild(0).GetComponent<Text>().text = "Select";
				}
				
			}
			
		}
		
		
	}
	
	public void click () {
		coinsis = PlayerPrefs.GetInt("coins");
		if(unlocked == 1){
			PlayerPrefs.SetInt("maa", maanumero);
			Time.timeScale = 1;
			GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
			Application.LoadLevel(1);
		}
		else{
			// Example: 12000 coins with prize 10000 leave 2000; with fewer coins than prize the
			// click does nothing.
			if(coinsis >= prize){
				coinsis = coinsis - prize;
				PlayerPrefs.SetInt("coins", coinsis);
				PlayerPrefs.SetInt("maa", maanumero);
				PlayerPrefs.SetInt("unlockedmaa" + maanumero, 1);
				Time.timeScale = 1;
				GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
				Application.LoadLevel(1);
			}
		}
		
		
	}
}
