using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One achievement in the list. It is reached when the saved value prefname is at or past target;
/// an achievement not reached is darkened like a locked level.
/// </summary>
public class achi : MonoBehaviour {
	public string prefname = "bowlings";
	public int target = 1;

	public void check () {
		if(PlayerPrefs.GetInt(prefname) >= target){
			GetComponent<Image>().color = Color.white;
		}
		else{
			GetComponent<Image>().color = Color.black;
		}
	}
}
