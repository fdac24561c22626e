/*
 * Opens and closes menu panels, where each component's shownumber picks which branch of showopti
 * (open) and hideoptions (close) runs, and a value with no branch does nothing. Panels are shown
 * by moving them to the origin or onto menuparent's position, hidden by moving them far off to the
 * side, and some branches also toggle a child object. Every object is looked up by name with
 * GameObject.Find on each call, so a renamed or inactive object makes the lookup return null and
 * the next call throw. Some branches store values in PlayerPrefs and load scene 1, and branch 11
 * pauses play by freezing timeScale and the bike until hideoptions 11 undoes it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class showoptions2 : MonoBehaviour
{



/// <summary>
/// The same value selects the matching branch in both showopti and hideoptions; it starts at 1.
/// </summary>
public int shownumber=1;


/// <summary>
/// In this class it is read only by hideoptions branch 11: when it equals 1, closing that menu
/// leaves the game paused and the panel in place.
/// </summary>
public int ischangedd;







/// <summary>
/// Parent of the level entries; branch 10 reads its first 300 children, so fewer children make
/// GetChild throw.
/// </summary>
public GameObject contentlevels;
/// <summary>
/// Parent of the achievement entries; branch 14 calls check() on its first 54 children.
/// </summary>
public GameObject contentachi;


    // Use this for initialization
    void Start()
    {


     // The try/catch keeps Start from failing when no object named restoremenuopen exists, since
     // Find then returns null and GetComponent throws; otherwise that panel is pushed off to the
     // side.
     try{
		 GameObject.Find("restoremenuopen").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
	 }
	 catch{
	 }


    }



public void showopti(){
if(shownumber==1){
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
 	// Saves the bike index held by the render camera under "mopo" before the level window opens.
 	PlayerPrefs.SetInt("mopo",GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);
    GameObject.Find("levelwindow").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
 	
// Most branches switch off the camera's first child; only branch 3 switches it on.
GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);	
}
 else if(shownumber==2){
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    // The chosen panel is placed at menuparent's position and its sibling panels are pushed far to
    // the side, so only one of parts, paint and upgrades stays in view.
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = GameObject.Find("menuparent").GetComponent<Transform>().localPosition;
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
    GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);	
}
 else if(shownumber==3){
     // Sets a fixed field of view and enables the camera's first child for this view; hideoptions
     // 3 turns that child off again.
     GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView = 71.4f;
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition =  GameObject.Find("menuparent").GetComponent<Transform>().localPosition;
    GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(true);	
}
 else if(shownumber==4){
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition =  GameObject.Find("menuparent").GetComponent<Transform>().localPosition;
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990f,150f,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
	// All four upgrade components receive the current bike index before any check() call below, so
	// each check runs after its bikenumber is updated. The fourth one is found as child index 8 of
	// upgradeskehys, so reordering that panel's children changes which component is used.
	GameObject.Find("buybrake1global").GetComponent<buyupgrade>().bikenumber = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
	GameObject.Find("buysuspension1global").GetComponent<buyupgrade>().bikenumber = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
	GameObject.Find("buymotor1global").GetComponent<buyupgrade>().bikenumber = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
	GameObject.Find("upgradeskehys").transform.GetChild(8).GetComponent<buyupgrade>().bikenumber = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
GameObject.Find("buybrake1global").GetComponent<buyupgrade>().check();
GameObject.Find("buysuspension1global").GetComponent<buyupgrade>().check();
GameObject.Find("buymotor1global").GetComponent<buyupgrade>().check();
GameObject.Find("upgradeskehys").transform.GetChild(8).GetComponent<buyupgrade>().check();
}
 else if(shownumber==5) {
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    // PlayerPrefs.GetInt returns 0 for a missing key, so a player with no record sees "Longest
    // drift: 0 M." and "Best drift points: 0 Points".
    GameObject.Find("driftingrecord").GetComponent<Text>().text = "Longest drift: " + PlayerPrefs.GetInt("driftmeter") +" M.";
	GameObject.Find("driftingrecord2").GetComponent<Text>().text = "Best drift points: " + PlayerPrefs.GetInt("driftmeter2")+" Points";
	
	 GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
	 
    GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990,150,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990,150,0);
 
}
 
 
 else if(shownumber==6) {
// Branches 6, 66 and 666 run the same steps: enable the ranking menu's first child and push the
// stats, paint and parts panels away; hideoptions has a matching branch only for 6.
GameObject.Find("dailyrankingmenu").transform.GetChild(0).gameObject.SetActive(true);

      GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
   
    GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition= new Vector3(99990,0,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990,150,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990,150,0);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
	
}
   else if (shownumber == 600){
      GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
	   // Unlike 6, this branch moves the ranking menu itself to the origin instead of enabling its
	   // child.
	   GameObject.Find("dailyrankingmenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
   
    GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition= new Vector3(99990,0,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990,150,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990,150,0);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
   }
   else if (shownumber ==66) {
    GameObject.Find("dailyrankingmenu").transform.GetChild(0).gameObject.SetActive(true);
	    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
   
    GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition= new Vector3(99990,0,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990,150,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990,150,0);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
   }
   else if (shownumber == 666) {
    GameObject.Find("dailyrankingmenu").transform.GetChild(0).gameObject.SetActive(true);
	    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
   
    GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition= new Vector3(99990,0,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990,150,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990,150,0);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
   }




else if(shownumber==7){
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    GameObject.Find("shopmenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
}
else if(shownumber==8){
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
}
else if(shownumber==9){
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
 // Branches 9, 12, 32 and 13 differ mainly in the value stored under "maa", and 13 also sets
 // "dailyevent" to 1. Each then sets timeScale back to 1, because timeScale is global and would
 // otherwise stay 0 in the loaded scene after a pause, saves the bike index and loads build index
 // 1.
 PlayerPrefs.SetInt("maa",0);
Time.timeScale = 1f;
GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
    PlayerPrefs.SetInt("mopo",GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);

	SceneManager.LoadScene(1);
	// SceneManager.LoadScene completes on the next frame, so this line still finds the camera in
	// the current scene.
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
}
else if(shownumber==10){
	GameObject.Find("levelmenu").transform.GetChild(0).gameObject.SetActive(true);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
	// The first entry is checked here once, and checked again inside the loop if it is unlocked.
	contentlevels.transform.GetChild(0).GetComponent<startchallenge>().check();
	
	// a runs from 1 to 300 so it serves directly as the displayed number and key suffix, while a-1
	// is the child index. For a = 1, child 0 is labelled "1", gets challengenumber 0, and is
	// unlocked when "maaunlocked1" is 1. Locked entries keep whatever islocked value they already
	// had.
	for(int a = 1; a < 301; a++)
	{
	contentlevels.transform.GetChild(a-1).transform.GetChild(1).GetComponent<Text>().text = a.ToString();
	contentlevels.transform.GetChild(a-1).GetComponent<startchallenge>().challengenumber = a-1;
	if(PlayerPrefs.GetInt("maaunlocked"+a)==1){
	contentlevels.transform.GetChild(a-1).GetComponent<startchallenge>().islocked = 0;
	contentlevels.transform.GetChild(a-1).GetComponent<startchallenge>().check();}
	
	}
	
    GameObject.Find("levelmenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
	
}
else if(shownumber==11){
    GameObject.Find("gamemenu").GetComponent<Transform>().localPosition= new Vector3(0,0,0);
// The turbo and police sounds are silenced inside try/catch, so a missing object does not stop the
// pause.
try{
 GameObject.Find("sound4").GetComponent<AudioSource>().volume = 0f;
	GameObject.Find("sound4").GetComponent<turbosound>().ready = 0;
}
catch{}
try{
  GameObject.Find("policecar").GetComponent<AudioSource>().volume = 0f;}
catch{}
    // Keeps the current Wheelie value in wheelieoli so that hideoptions 11 can restore it on
    // resume.
    GameObject.Find("mopo").GetComponent<BikeControl>().wheelieoli= GameObject.Find("mopo").GetComponent<BikeControl>().Wheelie;
	GameObject.Find("mopo").GetComponent<BikeControl>().ready = 0;
	GameObject.Find("mopo").GetComponent<BikeControl>().olipaussil = 1;
GameObject.Find("mopo").GetComponent<BikeControl>().accelFwd = 0;
    GameObject.Find("mopo").transform.GetChild(0).gameObject.SetActive(false);

    GameObject.Find("mopo").GetComponent<BikeControl>().enabled = false;
    // Here enabled is this component's own enabled flag, not the bike's, so the body turns
    // kinematic only when this component is enabled.
    GameObject.Find("mopo").GetComponent<Rigidbody>().isKinematic = enabled;
    GameObject.Find("sound1").GetComponent<AudioSource>().volume = 0f;
    // A timeScale of 0 halts physics and scaled time until hideoptions 11 or a scene-loading
    // branch sets it back to 1.
    Time.timeScale = 0f;


}
 else if(shownumber==12){
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
PlayerPrefs.SetInt("maa",999);
Time.timeScale = 1f;
GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
    PlayerPrefs.SetInt("mopo",GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);
		SceneManager.LoadScene(1);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
}

 else if(shownumber==32){
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
PlayerPrefs.SetInt("maa",666);
Time.timeScale = 1f;
GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
    PlayerPrefs.SetInt("mopo",GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);
		SceneManager.LoadScene(1);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
}
 else if(shownumber==13){
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
PlayerPrefs.SetInt("maa",0);
PlayerPrefs.SetInt("dailyevent",1);

Time.timeScale = 1f;
GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
    PlayerPrefs.SetInt("mopo",GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);
		SceneManager.LoadScene(1);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
}
    else if(shownumber==14){
	   GameObject.Find("Viewportachi").transform.GetChild(0).gameObject.SetActive(true);
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
    GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(9990,0,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990,150,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990,150,0);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
	
		// Requires contentachi to have at least 54 children, each with an achi component.
		for(int b = 0; b < 54; b++)
	{
contentachi.transform.GetChild(b).GetComponent<achi>().check();
	}
	

	
}
}		
public void hideoptions(){
if(shownumber==1){
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

}else if(shownumber==2){
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
    GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
}
else if(shownumber==3){
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
    GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
	GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);		
}
else if(shownumber==4){
     GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990f,150f,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990f,150f,0);
}
else if(shownumber==5){
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(9990,0,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990,150,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990,150,0);
 
}
 
 
 else if(shownumber==6) {
GameObject.Find("dailyrankingmenu").transform.GetChild(0).gameObject.SetActive(false);
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    GameObject.Find("dailyrankingmenu").GetComponent<Transform>().localPosition = new Vector3(99990,0,0);
    GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990,150,0);
    GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990,150,0);
} 
 
 else if(shownumber==7){
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
     GameObject.Find("shopmenu").GetComponent<Transform>().localPosition = new Vector3(9990,0,0);
}
else if(shownumber==8){
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
}
else if(shownumber==10){
    GameObject.Find("levelmenu").transform.GetChild(0).gameObject.SetActive(false);
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
     GameObject.Find("levelmenu").GetComponent<Transform>().localPosition= new Vector3(9990,0,0);
}
else if(shownumber==11){
// While ischangedd is 1 the pause stays in effect, and nothing is moved or re-enabled.
if(ischangedd==1){
}
else{
    GameObject.Find("gamemenu").GetComponent<Transform>().localPosition= new Vector3(9990,0,0);

    try{
   // Sets the turbo volume to a fixed 0.2, not to a value stored when pausing.
   GameObject.Find("sound4").GetComponent<AudioSource>().volume = 0.2f;
	GameObject.Find("sound4").GetComponent<turbosound>().ready = 1;
}catch{}

    
    // Reverses branch 11 of showopti: it re-enables control and physics, restores the saved
    // Wheelie value and sets timeScale back to 1.
    GameObject.Find("mopo").GetComponent<BikeControl>().enabled = true;
    GameObject.Find("mopo").GetComponent<Rigidbody>().isKinematic = false;
    GameObject.Find("mopo").transform.GetChild(0).gameObject.SetActive(true);
    GameObject.Find("mopo").GetComponent<BikeControl>().ready = 1;
    GameObject.Find("mopo").GetComponent<BikeControl>().Wheelie = GameObject.Find("mopo").GetComponent<BikeControl>().wheelieoli;
    GameObject.Find("sound1").GetComponent<AudioSource>().volume = 1;
    Time.timeScale = 1f;
	
}
	

}else if(shownumber==12){
try{
// Removes the whole parent object; the catch covers a missing parent, where reading gameObject
// from a null transform throws.
Destroy(transform.parent.gameObject);
}

catch{}

}
   else  if(shownumber==14){
    // Closing achievements only hides the list's first child, with no button sound.
    GameObject.Find("Viewportachi").transform.GetChild(0).gameObject.SetActive(false);

}
else if(shownumber==15){
    GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
     // Branch 15 exists only here, and it hides the level window that showopti branch 1 opens.
     GameObject.Find("levelwindow").GetComponent<Transform>().localPosition = new Vector3(9990,0,0);

}

}	
}
