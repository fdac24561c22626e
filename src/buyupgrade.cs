using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One upgrade row of the garage. The level of each upgrade is saved per bike under
/// "mopo" + bikenumber + upgrade, e.g. "mopo15turbo", from 0 to 10. Child 0 shows the level and
/// child 1 the price of the next one.
/// </summary>
public class buyupgrade : MonoBehaviour {
	public int bikenumber;
	/// <summary>
	/// "brake", "suspension", "motor" or "turbo".
	/// </summary>
	public string upgrade = "brake";
	public int level;
	public int prize;
	public int coins;

	public void check () {
		level = PlayerPrefs.GetInt("mopo" + bikenumber + upgrade);
		// Each level costs its number times the bike's rate, the same rates selectparts uses.
		if (bikenumber < 6){
			prize = (level + 1) * 5000;
		}
		else if(bikenumber < 10){
			prize = (level + 1) * 10000;
		}
		else{
			prize = (level + 1) * 20000;
		}
		transform.GetChild(0).GetComponent<Text>().text = level + " / 10";
		if(level < 10){
			transform.GetChild(1).GetComponent<Text>().text = prize.ToString();
		}
		else{
			transform.GetChild(1).GetComponent<Text>().text = "Max";
		}
	}

	public void click () {
		check();
		coins = PlayerPrefs.GetInt("coins");
		if(level < 10 && coins >= prize){
			coins = coins - prize;
			PlayerPrefs.SetInt("coins", coins);
			PlayerPrefs.SetInt("mopo" + bikenumber + upgrade, level + 1);
			GameObject.Find("sound1").GetComponent<sound1>().soitaosto();
			GameObject.Find("renderplace").SendMessage("findparts");
			check();
		}
	}
}
