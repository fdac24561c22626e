/*
 * Handles a click on one part choice. It plays a sound, reads the current mopo value from
 * rendercamera, and checks PlayerPrefs for whether that part was paid for. It then writes the
 * chosen part number and its price into the saveparts component on "savepartsbutton". select has
 * saveparts run check() and then calls showparts, which makes only the matching model child
 * visible under Steer1, putkenpaikka1 or the wheel objects. The isexhaust and number fields are
 * set per instance and pick the part slot and the variant.
 */
using UnityEngine;
using UnityEngine.UI;
public class selectparts : MonoBehaviour {
	/// <summary>
	/// Holds the result of the last PlayerPrefs lookup in select. GetInt yields 0 when the key is
	/// missing, so a part that was never bought reads as 0 and gets a price.
	/// </summary>
	public int bought;
	/// <summary>
	/// Copied from rendercamera on each select call rather than cached, so a change of mopo
	/// elsewhere is picked up on the next click.
	/// </summary>
	public int mopo;
	/// <summary>
	/// Selects the part slot. In select, 2 picks the brake key and saveparts fields, 0 picks the
	/// rim ones, and any other value picks the exhaust ones. In showparts, 2 uses Steer1, 1 uses
	/// putkenpaikka1, and any other value uses the wheel objects.
	/// </summary>
	public int isexhaust = 0;
	/// <summary>
	/// Variant index, handled from 1 to 5 in showparts; it is also the suffix of the PlayerPrefs
	/// key and the multiplier of the price.
	/// </summary>
	public int number =1 ;
	void Start () {
		
	}
	/// <summary>
	/// The price field is set before saveparts.check() is called, so check sees this part's price;
	/// showparts runs last to swap the visible model.
	/// </summary>
	public void select () {
		GameObject.Find("sound1").GetComponent<sound1>().soitaalennus();
		mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
		if (isexhaust == 2){
			// The key joins mopo, a slot word and number, so mopo 3 with number 2 reads
			// "3brakepaid2".
			bought = PlayerPrefs.GetInt(mopo.ToString() + "brakepaid" + number);
			GameObject.Find("savepartsbutton").GetComponent<saveparts>().brake = number;
		}
		else if (isexhaust == 0){
			// Same key pattern as the brake branch with "rimpaid"; the chosen number goes to
			// saveparts.rim.
			bought = PlayerPrefs.GetInt(mopo.ToString() + "rimpaid" + number);
			GameObject.Find("savepartsbutton").GetComponent<saveparts>().rim = number;
		}
		else{
			// Exhaust uses "exhaustpaid" in the key and stores number in saveparts.exhaust.
			bought = PlayerPrefs.GetInt(mopo.ToString() + "exhaustpaid" + number);
			GameObject.Find("savepartsbutton").GetComponent<saveparts>().exhaust = number;
		}
		// The same price rule applies to all three slots. The price is 0 if the part is already
		// paid or number is 1. Otherwise it is number times 5000 for mopo below 6, 10000 for mopo
		// 6 to 9, and 20000 for mopo 10 and up. Example: an unpaid rim with mopo 7 and number 3
		// gives prize2 = 30000.
		if (isexhaust == 2){
			if(bought == 0){
				// Lowest tier covers every mopo below 6: number 2 costs 10000.
				if (mopo < 6){
					if(number > 1){
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3 = number * 5000;
					}
					else{
						// Variant 1 is free in every tier, even when its paid flag is 0.
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3 = 0;
					}
				}
				else if(mopo < 10){
					if(number > 1){
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3 = number * 10000;
					}
					else{
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3 = 0;
					}
				}
				else{
					if(number > 1){
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3 = number * 20000;
					}
					else{
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3 = 0;
					}
				}
			}
			else {
				// A paid part costs nothing again, whatever its number or tier.
				GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3 = 0;
			}
		}
		else if (isexhaust == 0){
			if(bought == 0){
				if (mopo < 6){
					if(number > 1){
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2 = number * 5000;
					}
					else{
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2 = 0;
					}
				}
				else if(mopo < 10){
					if(number > 1){
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2 = number * 10000;
					}
					else{
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2 = 0;
					}
				}
				else{
					if(number > 1){
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2 = number * 20000;
					}
					else{
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2 = 0;
					}
				}
			}
			else {
				GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2 = 0;
			}
		}
		else {
			if(bought == 0){
				if (mopo < 6){
					if(number > 1){
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize = number * 5000;
					}
					else{
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize = 0;
					}
				}
				else if(mopo < 10){
					if(number > 1){
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize = number * 10000;
					}
					else{
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize = 0;
					}
				}
				else{
					if(number > 1){
						// Top tier: mopo 12 with number 5 gives 100000.
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize = number * 20000;
					}
					else{
						GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize = 0;
					}
				}
			}
			else {
				GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize = 0;
			}
		}
		// check runs after exactly one of prize, prize2 or prize3 was rewritten; the other two
		// keep the values from earlier selections.
		GameObject.Find("savepartsbutton").GetComponent<saveparts>().check();
		showparts ();
	}
	/// <summary>
	/// Shows one variant by activating one child and hiding the other four of that object. A number
	/// outside 1 to 5 matches no branch and leaves every child as it was. It can be called on its
	/// own to refresh the model without touching prices.
	/// </summary>
	public void showparts() {
		if (isexhaust == 2){
			if(number == 1){
				// Each branch sets all five children explicitly, so the previously shown variant
				// is hidden no matter which one it was.
				GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(true);
				GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 2){
				GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(true);
				GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 3){
				GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(true);
				GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 4){
				GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(true);
				GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 5){
				GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("Steer1").transform.GetChild(4).gameObject.SetActive(true);
			}
		}
		else if (isexhaust == 1){
			// Exhaust variants sit under putkenpaikka1 as children 0 to 4, in the same order as
			// number 1 to 5.
			if(number == 1){
				GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(true);
				GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 2){
				GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
				GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 3){
				GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
				GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 4){
				GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(true);
				GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 5){
				GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(true);
			}
		}
		else{
			// Wheels change on both axles. WheelBack1 uses children 1 to 5 and WheelFront1 uses
			// children 0 to 4, so number 3 turns on back child 3 and front child 2. Child 0 of
			// WheelBack1 is not touched here.
			if(number == 1){
				GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
				GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
				GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 2){
				GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(true);
				GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(true);
				GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 3){
				GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(true);
				GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(true);
				GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 4){
				GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(true);
				GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(true);
				GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(number == 5){
				GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
				GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(true);
				GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
				GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(true);
			}
		}
	}
}
