/*
 * Drives a showroom scene. It shows one of 37 prefab models chosen by the index mopo, rotates the
 * view with one-finger swipes, zooms with a two-finger pinch, and fills the coin, level and badge
 * UI from PlayerPrefs. Start reads the mute flag and the saved index, triggers findparts, runs a
 * one-time first-launch setup and then calls activate to spawn the current model. nextmopo and
 * previousmopo step the index with wraparound and call activate again. activate destroys every
 * object tagged rendermopo, spawns the replacement and hands the index to the paint button's
 * sliderpaintchange component. Update reads touches each frame and only moves camerapivot or the
 * camera itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The methods look up scene objects by name with GameObject.Find: Canvas, renderplace,
/// savepaintbutton, sound1, paintmenu, partsmenu, upgradeskehys, Main Camera and the UI labels.
/// Each of them must exist, or the call that uses it throws a NullReferenceException.
/// </summary>
public class rendercamera : MonoBehaviour {

	/// <summary>
	/// Index of the model to show, from 0 to 36. Index 0 spawns mopo1 and 36 spawns mopo37. Start
	/// loads it from the "mopo" key, and nextmopo and previousmopo wrap it within that range.
	/// </summary>
	public int mopo;
	/// <summary>
	/// activate and disable fill this with every object tagged rendermopo at the time of the call,
	/// just before destroying them. It is not cleared afterwards.
	/// </summary>
	public GameObject[] respawns;

	private Vector3 fp;   //First finger position
	private Vector3 lp;   //Last finger position
	/// <summary>
	/// Signed value, lp.x minus fp.x, so a positive value means the finger moved right since the
	/// touch began.
	/// </summary>
	private float dragDistance;  //horizontal drag distance
	private float dragDistance2;  //vertical drag distance

	/// <summary>
	/// Experience points, read from the "exp" key by findparts. They pick the level text, the badge
	/// sprite and the unlock flags.
	/// </summary>
	public int exp;
	/// <summary>
	/// Coin count, read from the "coins" key by findparts and shown with space-grouped digits in
	/// coinobject's Text.
	/// </summary>
	public int coins;
	public GameObject coinobject;

	/// <summary>
	/// Zoomed by the pinch gesture in Update. Orthographic and perspective cameras change different
	/// properties.
	/// </summary>
	public Camera camera; //Main camera

	/// <summary>
	/// findparts puts these on the badgelogo Image. Levels 2 to 10 use badge2 to badge10, and level
	/// 1 sets no sprite, so badgelogo keeps whatever it already shows.
	/// </summary>
	public Sprite badge1;
	public Sprite badge2;
	public Sprite badge3;
	public Sprite badge4;
	public Sprite badge5;
	public Sprite badge6;
	public Sprite badge7;
	public Sprite badge8;
	public Sprite badge9;
	public Sprite badge10;

	/// <summary>
	/// activate instantiates mopoN+1 when mopo == N, so mopo1 belongs to index 0 and mopo37 to
	/// index 36.
	/// </summary>
	public GameObject mopo1;
	public GameObject mopo2;
	public GameObject mopo3;
	public GameObject mopo4;
	public GameObject mopo5;
	public GameObject mopo6;
	public GameObject mopo7;
	public GameObject mopo8;
	public GameObject mopo9;
	public GameObject mopo10;
	public GameObject mopo11;
	public GameObject mopo12;
	public GameObject mopo13;
	public GameObject mopo14;
	public GameObject mopo15;
	public GameObject mopo16;
	public GameObject mopo17;
	public GameObject mopo18;
	public GameObject mopo19;
	public GameObject mopo20;
	public GameObject mopo21;
	public GameObject mopo22;
	public GameObject mopo23;
	public GameObject mopo24;
	public GameObject mopo25;
	public GameObject mopo26;
	public GameObject mopo27;
	public GameObject mopo28;
	public GameObject mopo29;
	public GameObject mopo30;
	public GameObject mopo31;
	public GameObject mopo32;
	public GameObject mopo33;
	public GameObject mopo34;
	public GameObject mopo35;
	public GameObject mopo36;
	public GameObject mopo37;

	/// <summary>
	/// Rotated by one-finger swipes. Horizontal drags change y (yaw), vertical drags change x
	/// (pitch), and every write sets z to 0.
	/// </summary>
	public GameObject camerapivot;

	/// <summary>
	/// Multipliers applied to the per-frame change in pinch distance, which is measured in screen
	/// pixels. The result is added to fieldOfView or orthographicSize.
	/// </summary>
	public float perspectiveZoomSpeed = 0.1f;
	public float orthoZoomSpeed = 0.5f;
	
	public int istart=1;

	/// <summary>
	/// Reads Android's Build.VERSION.SDK_INT through the Java bridge, and the using block disposes
	/// the AndroidJavaClass. Start wraps the call in try/catch, so a throw falls back to the lower
	/// shadow setting.
	/// </summary>
	private static int getSDKInt(){
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("android.os.Build$VERSION")) {
			return androidJavaClass.GetStatic<int>("SDK_INT");
		}
	}

	/// <summary>
	/// Waits one second, then loads coins and exp from PlayerPrefs. It refreshes the coin text, the
	/// level label, the experience progress, the badge and the level-based unlock flags. Start
	/// triggers it by name through SendMessage. Each exp band writes its unlock keys every time the
	/// method runs, and nothing here ever clears them.
	/// </summary>
	public IEnumerator findparts(){
		yield return new WaitForSeconds (1f);
		coins = PlayerPrefs.GetInt ("coins"); 
		exp = PlayerPrefs.GetInt ("exp"); 
				// Digits are grouped by inserting the rightmost space first, so the earlier insert
				// position stays valid: 1234567 becomes "1234 567" after Insert(4) and "1 234 567"
				// after Insert(1). Values of 10,000,000 or more, and values of 999 or less
				// (including zero and negatives), fall to the plain ToString branch.
				if (coins > 999999 && coins < 10000000) {
				coinobject.GetComponent<Text>().text = coins.ToString ("#").Insert (4, " ").Insert (1, " "); 
			} else if (coins > 99999 && coins < 1000000){
				// For example, 123456 becomes "123 456".
				coinobject.GetComponent<Text>().text = coins.ToString ("#").Insert (3, " "); 
			}else if (coins > 9999 && coins < 100000){
				// For example, 12345 becomes "12 345".
				coinobject.GetComponent<Text>().text = coins.ToString ("#").Insert (2, " ");
			}else if (coins > 999 && coins < 10000){
				// For example, 1234 becomes "1 234".
				coinobject.GetComponent<Text>().text = coins.ToString ().Insert (1, " ");
			}else{
				coinobject.GetComponent<Text>().text = coins.ToString (); 
			}


		// The bands are contiguous, and each shows its upper bound in the progress text. For exp
		// 350 the label is "3 Lvl" and the record reads "Exp: 350 / 500". Lower bounds such as exp
		// > 99 repeat what the earlier branches already exclude.
		if (exp < 100) {
			GameObject.Find ("exp").GetComponent<Text> ().text = "1 Lvl";
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp + " / 100"; 
		}else if (exp > 99 && exp < 300) {
			GameObject.Find ("exp").GetComponent<Text> ().text = "2 Lvl";
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp + " / 300"; 
			GameObject.Find ("badgelogo").GetComponent<Image> ().sprite = badge2;
		}else if (exp > 299 && exp < 500) {
			GameObject.Find ("exp").GetComponent<Text> ().text = "3 Lvl";
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp + " / 500"; 
			// "unlocked" + 17 concatenates to the key "unlocked17". Every band from level 3 up
			// sets it to 1.
			PlayerPrefs.SetInt ("unlocked" +17, 1); 
			GameObject.Find ("badgelogo").GetComponent<Image> ().sprite = badge3;
		}else if (exp > 499 && exp < 1000) {
			GameObject.Find ("exp").GetComponent<Text> ().text = "4 Lvl";
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp + " / 1000"; 
			PlayerPrefs.SetInt ("unlocked" +17, 1); 
			GameObject.Find ("badgelogo").GetComponent<Image> ().sprite = badge4;
		}else if (exp > 999 && exp < 2000) {
			GameObject.Find ("exp").GetComponent<Text> ().text = "5 Lvl";
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp + " / 2000"; 
			// From level 5 up, the partslocker object is moved to x 9990, far off to the side.
			GameObject.Find ("partslocker").transform.position = new Vector3 (9990, 0, 0);
			PlayerPrefs.SetInt ("unlocked" +17, 1); 
			GameObject.Find ("badgelogo").GetComponent<Image> ().sprite = badge5;
		}else if (exp > 1999 && exp < 5000) { 
			GameObject.Find ("exp").GetComponent<Text> ().text = "6 Lvl";
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp + " / 5000"; 
			// Level 6 adds "unlocked24". Levels 9 and 10 add "unlocked25", and level 10 also adds
			// "unlocked26".
			PlayerPrefs.SetInt ("unlocked" +24, 1); 
			PlayerPrefs.SetInt ("unlocked" +17, 1); 
			GameObject.Find ("partslocker").transform.position = new Vector3 (9990, 0, 0);
			GameObject.Find ("badgelogo").GetComponent<Image> ().sprite = badge6;
		}else if (exp > 4999 && exp < 10000) {
			GameObject.Find ("exp").GetComponent<Text> ().text = "7 Lvl";
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp + " / 10000"; 
			GameObject.Find ("partslocker").transform.position = new Vector3 (9990, 0, 0);
			PlayerPrefs.SetInt ("unlocked" +17, 1); 
			PlayerPrefs.SetInt ("unlocked" +24, 1); 
			GameObject.Find ("badgelogo").GetComponent<Image> ().sprite = badge7;
				
		}else if (exp > 9999 && exp < 20000) {
			GameObject.Find ("exp").GetComponent<Text> ().text = "8 Lvl";
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp + " / 20000"; 
			GameObject.Find ("partslocker").transform.position = new Vector3 (9990, 0, 0);
			PlayerPrefs.SetInt ("unlocked" +17, 1); 
			PlayerPrefs.SetInt ("unlocked" +24, 1); 
			GameObject.Find ("badgelogo").GetComponent<Image> ().sprite = badge8;
		}else if (exp > 19999 && exp < 50000) {
			GameObject.Find ("exp").GetComponent<Text> ().text = "9 Lvl";
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp + " / 50000"; 
			GameObject.Find ("partslocker").transform.position = new Vector3 (9990, 0, 0);
			PlayerPrefs.SetInt ("unlocked" +17, 1); 
			PlayerPrefs.SetInt ("unlocked" +24, 1); 
			PlayerPrefs.SetInt ("unlocked" +25, 1); 
			GameObject.Find ("badgelogo").GetComponent<Image> ().sprite = badge9;
		}else if (exp > 49999) {
			GameObject.Find ("exp").GetComponent<Text> ().text = "10 Lvl";
			// The top band has no next threshold, so only the raw total is shown.
			GameObject.Find ("exp record").GetComponent<Text> ().text = "Exp: "+ exp; 
			GameObject.Find ("partslocker").transform.position = new Vector3 (9990, 0, 0);
			PlayerPrefs.SetInt ("unlocked" +17, 1); 
			PlayerPrefs.SetInt ("unlocked" +24, 1); 
			PlayerPrefs.SetInt ("unlocked" +26, 1); 
			PlayerPrefs.SetInt ("unlocked" +25, 1); 
			GameObject.Find ("badgelogo").GetComponent<Image> ().sprite = badge10;

			
		}
	}

	/// <summary>
	/// mopo must be loaded before activate runs, because activate reads it to choose which prefab
	/// to spawn.
	/// </summary>
	void Start () {
		
		// A stored "ismuted" of 1 silences all audio by setting the global listener volume to 0.
		// Any other value leaves the volume as it is.
		if (PlayerPrefs.GetInt ("ismuted") == 1) {
			AudioListener.volume = 0;
		}
		
		mopo = PlayerPrefs.GetInt ("mopo");
		gameObject.SendMessage ("findparts");		

		// The key is set at the end of this block, so the block runs on the first Start of a save
		// without the key. It runs again only after the key is removed, as deletee's DeleteAll
		// does.
		if (!PlayerPrefs.HasKey("newplayergarages")){//tarkista onko se avannut game.unity ensimmäisen kerran
			GameObject.Find("bikespawn").GetComponent<bikespawn>().newplayergarage();
			PlayerPrefs.SetInt("newplayergarages", 1);//jos se avasi ensimmäisen kerran
			
			//AUTOMAATTINEN PALJON VARJOJA PAIKALLAAN YRITYS
			try
			{
				// SDK levels above 24 get shadow setting 1 and all others get 2. A throw from the
				// Java call also gives 2.
				if (getSDKInt()>24) {
				 PlayerPrefs.SetInt("shadow", 1);
				}else{
				 PlayerPrefs.SetInt("shadow", 2);
				}
			}
			catch
			{
				PlayerPrefs.SetInt("shadow", 2);
			}
			//AUTOMAATTINEN PALJON VARJOJA PAIKALLAAN YRITYS PÄÄTTYY
		}
		activate ();
	}
	/// <summary>
	/// Plays the button sound and advances to the next model, wrapping 36 to 0. It then respawns
	/// the model, moves the paint, parts and upgrade panels off screen with large local x values,
	/// and deactivates the first child of Main Camera.
	/// </summary>
	public void nextmopo(){
		GameObject.Find ("sound1").GetComponent<sound1> ().soitabuttonpush ();//ÄÄNTÄ
		if (mopo < 36) {
			mopo = mopo + 1;
		} else {
			mopo = 0;
		}
		activate();
		GameObject.Find ("paintmenu").GetComponent<Transform> ().localPosition = new Vector3 (99990, 150, 0);
		GameObject.Find ("partsmenu").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("upgradeskehys").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("Main Camera").transform.GetChild (0).gameObject.SetActive (false);
	}
	/// <summary>
	/// Erases every PlayerPrefs key, including coins, exp, the saved index and the first-launch
	/// flag. The next Start therefore repeats the first-launch setup.
	/// </summary>
	public void deletee(){
		PlayerPrefs.DeleteAll ();
	}
	/// <summary>
	/// Mirror of nextmopo, except that index 0 wraps to 36.
	/// </summary>
	public void previousmopo(){
		GameObject.Find ("sound1").GetComponent<sound1> ().soitabuttonpush ();//ÄÄNTÄ
		if (mopo>0) {
			mopo = mopo - 1;
		} else {
			mopo = 36;
		}
		activate();
		GameObject.Find ("paintmenu").GetComponent<Transform> ().localPosition = new Vector3 (99990, 150, 0);
		GameObject.Find ("partsmenu").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("upgradeskehys").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("Main Camera").transform.GetChild (0).gameObject.SetActive (false);
	}

	/// <summary>
	/// Exactly one touch is handled as a rotate swipe and exactly two as a pinch zoom. Three or
	/// more touches do nothing.
	/// </summary>
	void Update (){
		if (Input.touchCount == 1){ // if one touch
			Touch touch = Input.GetTouch (0); 
			if (touch.phase == TouchPhase.Began) { // mobile ui input 
				// Both ends start at the touch-down point, so the distances measure from where the
				// finger first landed.
				fp = touch.position; 
				lp = touch.position; 

			} else if (touch.phase == TouchPhase.Moved) { 
				lp = touch.position; 
				// Distances are taken from the touch start, not from the previous frame. Each
				// Moved frame therefore adds 0.02 degrees per pixel of total drag: a finger held
				// 100 px right of its start turns the pivot 2 degrees on every frame it moves.
				dragDistance = lp.x - fp.x; 
				dragDistance2 = lp.y - fp.y; 
				// && binds tighter than ||, so a swipe counts only when the current touch is in
				// the lower half of the screen and the drag exceeds 30 px on either axis.
				// Screen.height / 2 is integer division.
				if (Mathf.Abs (lp.x - fp.x) > 30 && touch.position.y < Screen.height / 2|| Mathf.Abs (lp.y - fp.y) > 30 && touch.position.y < Screen.height / 2) {
					// The larger axis wins. A drag of 50 px right and 40 px down is treated as
					// horizontal and changes only the yaw.
					if (Mathf.Abs (lp.x - fp.x) > Mathf.Abs (lp.y - fp.y)) {//vainvosuuntainen swipe
					if (lp.x > fp.x) {//oikealle
								// Both branches add the signed dragDistance, so its sign alone
								// sets the turn direction.
								camerapivot.transform.localEulerAngles = new Vector3 (camerapivot.transform.localEulerAngles.x, camerapivot.transform.localEulerAngles.y + (0.02f * dragDistance), 0);
					
						} else {							
								camerapivot.transform.localEulerAngles = new Vector3 (camerapivot.transform.localEulerAngles.x, camerapivot.transform.localEulerAngles.y + (0.02f * dragDistance), 0);
					
						}
						} else {//pystysuuntainen swipe
						if (lp.y > fp.y) {//ylös
							// Pitch uses the signed vertical distance in the same way, so upward
							// drags raise x.
							camerapivot.transform.localEulerAngles = new Vector3 (camerapivot.transform.localEulerAngles.x + (0.02f * dragDistance2), camerapivot.transform.localEulerAngles.y, 0);
								
						} else {							
							camerapivot.transform.localEulerAngles = new Vector3 (camerapivot.transform.localEulerAngles.x + (0.02f * dragDistance2), camerapivot.transform.localEulerAngles.y, 0);
								
						}
						// localEulerAngles.x reads back in the range 0 to 360, so a negative pitch
						// shows up near 360. Angles above 20 and below 300 snap to 19; for
						// example, a pitch of 25 becomes 19.
						if (camerapivot.transform.localEulerAngles.x > 20) {
							if (camerapivot.transform.localEulerAngles.x < 300) {
								camerapivot.transform.localEulerAngles = new Vector3 (19, camerapivot.transform.localEulerAngles.y, 0);
							}									
						}
						// Angles between 320 and 330 snap to 331. A pitch of -35 reads back as 325
						// and becomes 331, which is -29.
						if (camerapivot.transform.localEulerAngles.x < 330) {
							if (camerapivot.transform.localEulerAngles.x > 320) {
								camerapivot.transform.localEulerAngles = new Vector3 (331, camerapivot.transform.localEulerAngles.y, 0);
							}									
						}
							
						}	
					}							
				} 
			}

		//zoomaus
		if (Input.touchCount == 2) {
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			// Change the zoom based on the change in distance between the touches.
			if (camera.orthographic) {
			// Fingers moving closer make deltaMagnitudeDiff positive, which enlarges the size or
			// field of view and shows more of the scene. A gap shrinking from 200 px to 180 px
			// gives 20, which adds 10 to orthographicSize at the default speed of 0.5.
			camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
			
			// Make sure the orthographic size never drops below 0.1.
			camera.orthographicSize = Mathf.Max(camera.orthographicSize, 0.1f);
			} else {
					// At the default speed of 0.1, the same 20 px pinch adds 2 degrees before the
					// clamp.
					camera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
					// In perspective mode, every pinch frame also moves the paint menu off screen
					// and deactivates the first child of Main Camera. This is the same hiding done
					// when the model changes.
					GameObject.Find ("paintmenu").GetComponent<Transform> ().localPosition = new Vector3 (99990, 150, 0);
					GameObject.Find ("Main Camera").transform.GetChild (0).gameObject.SetActive (false);
					// Make sure the field of view stays between 40 and 90 for a perspective camera.
					camera.fieldOfView = Mathf.Clamp(camera.fieldOfView, 40, 90);
			}
		}

	}
	/// <summary>
	/// Replaces the displayed model. It destroys every object tagged rendermopo, instantiates the
	/// prefab matching mopo and places it, then hands the same index to the paint button's
	/// sliderpaintchange and reloads its colors. Unity's Destroy takes effect at the end of the
	/// frame, so the old objects still exist while the new one is being set up.
	/// </summary>
	public void activate(){
		respawns = GameObject.FindGameObjectsWithTag("rendermopo");

		foreach (GameObject respawn in respawns) 
		{
			Destroy(respawn.gameObject);
		}

		// The branches differ only in the prefab. Inside each block a local variable named mopo
		// shadows the int field, so after the chain mopo means the index again. An index outside 0
		// to 36 spawns nothing, but the paint button is still updated.
		if (mopo == 0) {
			GameObject mopo = Instantiate (mopo1, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			// The new object has no parent, so localPosition is its world position: 0.9 units
			// above renderplace, replacing the Canvas position it was created at. The next line
			// then sets its rotation to yaw 90, replacing the Canvas rotation.
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			// Every spawned model is named "mopo33" whatever its index. checkstatus on its
			// rendertiedot component runs only after placement and naming.
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();
		} else if (mopo == 1) {
			GameObject mopo = Instantiate (mopo2, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();
		} else if (mopo == 2) {
			GameObject mopo = Instantiate (mopo3, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();
		} else if (mopo == 3) {
			GameObject mopo = Instantiate (mopo4, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 4) {
			GameObject mopo = Instantiate (mopo5, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 5) {
			GameObject mopo = Instantiate (mopo6, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 6) {
			GameObject mopo = Instantiate (mopo7, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 7) {
			GameObject mopo = Instantiate (mopo8, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 8) {
			GameObject mopo = Instantiate (mopo9, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 9) {
			GameObject mopo = Instantiate (mopo10, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();
		} else if (mopo == 10) {
			GameObject mopo = Instantiate (mopo11, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 11) {
			GameObject mopo = Instantiate (mopo12, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 12) {
			GameObject mopo = Instantiate (mopo13, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 13) {
			GameObject mopo = Instantiate (mopo14, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 14) {
			GameObject mopo = Instantiate (mopo15, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 15) {
			GameObject mopo = Instantiate (mopo16, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 16) {
			GameObject mopo = Instantiate (mopo17, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 17) {
			GameObject mopo = Instantiate (mopo18, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 18) {
			GameObject mopo = Instantiate (mopo19, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 19) {
			GameObject mopo = Instantiate (mopo20, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 20) {
			GameObject mopo = Instantiate (mopo21, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 21) {
			GameObject mopo = Instantiate (mopo22, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 22) {
			GameObject mopo = Instantiate (mopo23, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 23) {
			GameObject mopo = Instantiate (mopo24, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 24) {
			GameObject mopo = Instantiate (mopo25, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 25) {
			GameObject mopo = Instantiate (mopo26, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 26) {
			GameObject mopo = Instantiate (mopo27, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 27) {
			GameObject mopo = Instantiate (mopo28, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 28) {
			GameObject mopo = Instantiate (mopo29, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 29) {
			GameObject mopo = Instantiate (mopo30, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 30) {
			GameObject mopo = Instantiate (mopo31, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		} else if (mopo == 31) {
			GameObject mopo = Instantiate (mopo32, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		}else if (mopo == 32) {
			GameObject mopo = Instantiate (mopo33, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		}else if (mopo == 33) {
			GameObject mopo = Instantiate (mopo34, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		}else if (mopo == 34) {
			GameObject mopo = Instantiate (mopo35, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		}else if (mopo == 35) {
			GameObject mopo = Instantiate (mopo36, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();

		}else if (mopo == 36) {
			GameObject mopo = Instantiate (mopo37, GameObject.Find ("Canvas").transform.position, GameObject.Find ("Canvas").transform.rotation);
			mopo.transform.localPosition = GameObject.Find("renderplace").transform.position+new Vector3(0,0.9f,0);
			mopo.transform.localEulerAngles = new Vector3 (0, 90, 0);
			mopo.name = "mopo33";
			mopo.GetComponent<rendertiedot>().checkstatus();
				
		}

		// The index is handed over before the load call, so that component already holds the
		// current value when loadmopedcolors runs.
		GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().moponumero = mopo;
		GameObject.Find ("savepaintbutton").GetComponent<sliderpaintchange> ().loadmopedcolors ();

	}
	/// <summary>
	/// Removes the displayed model without spawning another. mopo is left unchanged, so a later
	/// activate brings back the same model.
	/// </summary>
	public void disable(){
		respawns = GameObject.FindGameObjectsWithTag("rendermopo");

		foreach (GameObject respawn in respawns) 
		{
			Destroy(respawn.gameObject);
		}
	}
}
