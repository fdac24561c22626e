using UnityEngine;

/// <summary>
/// The buy panel of the garage. rendertiedot.checkstatus sets the bike and its price; a click buys
/// the bike when the saved coins reach the price.
/// </summary>
public class selectglobalmopo : MonoBehaviour {
	public int prize;
	public int mopo;
	public int coins;

	public void click () {
		coins = PlayerPrefs.GetInt("coins");
		if(coins >= prize){
			coins = coins - prize;
			PlayerPrefs.SetInt("coins", coins);
			PlayerPrefs.SetInt("unlocked" + mopo, 1);
			GameObject.Find("sound1").GetComponent<sound1>().soitaosto();
			// Shows the bike again as unlocked, and findparts refreshes the coin text.
			GameObject.Find("renderplace").GetComponent<rendercamera>().activate();
			GameObject.Find("renderplace").SendMessage("findparts");
		}
	}
}
