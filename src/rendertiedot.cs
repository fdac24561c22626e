/*
 * Holds the data for one bike in the selection menu. checkstatus shows the bike's name and coin
 * bonus, reads its unlock flag from PlayerPrefs, then either enables the play and customise
 * buttons and moves the purchase panel away, or disables them and fills the purchase panel with a
 * level requirement or a spaced-out price.
 */
using UnityEngine;
using UnityEngine.UI;

public class rendertiedot : MonoBehaviour {
	public string name="Scooter 50cc";
	public int unlocked;
	public int mopo;
	public int isturbo;
	public int prize=100000;
	public int bonuscoins=1;
	
	public void checkstatus () {
		
		GameObject.Find("globalname").GetComponent<Text>().text=name;
		
		// For id 0 no lookup is made, so unlocked keeps the value set on the component.
		if(mopo>0){
			unlocked=PlayerPrefs.GetInt("unlocked"+mopo);
		}
		GameObject.Find("bonuscoinsxx").GetComponent<Text>().text="Bonus "+bonuscoins+"x";
		if(unlocked==1){
		GameObject.Find("gotoplay").GetComponent<Button>().interactable=true;
		GameObject.Find("openpartsmenu").GetComponent<Button>().interactable=true;
		GameObject.Find("openpaintmenu").GetComponent<Button>().interactable=true;
		GameObject.Find("openupgradesmenu").GetComponent<Button>().interactable=true;
		// Moving the purchase panel far along X takes it out of view; the locked branch brings it
		// back by resetting its local position.
		GameObject.Find("selectglobalmopo").transform.position=new Vector3 (9990f,0,0);	
		
		PlayerPrefs.SetInt("mopobonus",bonuscoins);
		// SendMessage needs a loadpartss method on that object.
		GameObject.Find("savepartsbutton").SendMessage("loadpartss");
		// Children 7 and 8 of upgradeskehys are shown only for turbo bikes.
		if(isturbo==1){
			GameObject.Find("upgradeskehys").transform.GetChild(7).gameObject.SetActive(true);
			GameObject.Find("upgradeskehys").transform.GetChild(8).gameObject.SetActive(true);
		}
		else{
			GameObject.Find("upgradeskehys").transform.GetChild(7).gameObject.SetActive(false);
			GameObject.Find("upgradeskehys").transform.GetChild(8).gameObject.SetActive(false);
		}
		}
		else{
		GameObject.Find("gotoplay").GetComponent<Button>().interactable=false;
		GameObject.Find("openpartsmenu").GetComponent<Button>().interactable=false;
		GameObject.Find("openpaintmenu").GetComponent<Button>().interactable=false;
		GameObject.Find("openupgradesmenu").GetComponent<Button>().interactable=false;
		GameObject.Find("selectglobalmopo").transform.localPosition=new Vector3 (0,0,0);	
		// Bikes 17, 24, 25 and 26 get a prize of 999999999 and a blank price, showing the required
		// level instead. The mopo id is not passed on in these branches.
		if(mopo==17){
			GameObject.Find("selectglobalmopo").GetComponent<selectglobalmopo>().prize=999999999;
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=string.Empty;
			GameObject.Find("selectglobalmopotext").GetComponent<Text>().text="Lvl 3\nRequired";		
		}
		else if(mopo==24){
			GameObject.Find("selectglobalmopo").GetComponent<selectglobalmopo>().prize=999999999;
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=string.Empty;
			GameObject.Find("selectglobalmopotext").GetComponent<Text>().text="Lvl 6\nRequired";		
		}
		else if(mopo==26){
			GameObject.Find("selectglobalmopo").GetComponent<selectglobalmopo>().prize=999999999;
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=string.Empty;
			GameObject.Find("selectglobalmopotext").GetComponent<Text>().text="Lvl 10\nRequired";		
		}
		else if(mopo==25){
			GameObject.Find("selectglobalmopo").GetComponent<selectglobalmopo>().prize=999999999;
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=string.Empty;
			GameObject.Find("selectglobalmopotext").GetComponent<Text>().text="Lvl 9\nRequired";		
		}
		else{
		GameObject.Find("selectglobalmopotext").GetComponent<Text>().text="Unlock";
		GameObject.Find("selectglobalmopo").GetComponent<selectglobalmopo>().prize=prize;
		GameObject.Find("selectglobalmopo").GetComponent<selectglobalmopo>().mopo=mopo;
		// Inserting from the right keeps earlier indices valid: 1500000 becomes "1500 000", then
		// "1 500 000". Bounds are strict, so values like 999999 or 9999 fall through to the plain
		// else.
		if(prize>9999999&&prize<99999999){
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=prize.ToString("#").Insert(5, " ").Insert(2, " ");
		}
		else if(prize>999999&&prize<9999999){
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=prize.ToString("#").Insert(4, " ").Insert(1, " ");
		}
		else if(prize>99999&&prize<999999){
			// 250000 becomes "250 000".
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=prize.ToString("#").Insert(3, " ");
		}
		else if(prize>9999&&prize<99999){
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=prize.ToString("#").Insert(2, " ");
		}
		else if(prize>999&&prize<9999){
			// 1000 becomes "1 000".
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=prize.ToString().Insert(1, " ");
		}	
		else{
			GameObject.Find("selectglobalprize").GetComponent<Text>().text=prize.ToString();
		}
	
		}
		}
	}
	
}
