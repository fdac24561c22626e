/*
 * Spawns the chosen map and bike, restyles the bike from saved settings, and puts short text
 * popups on the UI canvas. Start reads the map selector "maa" and the bike index "mopo" from
 * PlayerPrefs, instantiates the matching Resources prefabs, may set up a one-shot daily event,
 * then calls changeparts, which ends in colorize. restartmopo removes the current bike and spawns
 * a fresh one from the moponumero field, then messages the camera and this object so they look up
 * the new parts. Nearly every lookup is GameObject.Find by name, so the spawned bike must be named
 * "mopo" and must contain "putkenpaikka", "WheelFront" and "WheelBack" with children in the order
 * the index arithmetic expects. Per-bike settings live under PlayerPrefs keys that start with the
 * bike index, such as "4rim" or "12bodycolor2".
 */
using UnityEngine;

public class bikespawn : MonoBehaviour
{
    /// <summary>
    /// Index of the bike in use; the spawn chains handle 0 to 36, and any other value spawns no
    /// bike at all. It is also the text prefix of every per-bike PlayerPrefs key, so index 4 reads
    /// "4exhaust", "4rim", "4brake" and "4bodycolor1". Start loads it from the "mopo" key, while
    /// restartmopo uses whatever the field holds at that moment and does not reread PlayerPrefs.
    /// </summary>
    public int moponumero;

    public int[] targettimes = new int[300];

    /// <summary>
    /// Prefab that makeloading places at the centre of the canvas.
    /// </summary>
    public GameObject loadingicon;

    /// <summary>
    /// These five materials are recoloured in place by colorize. Because the colour is set on the
    /// material object itself, every renderer sharing one of them shows the new colour at once, not
    /// just the current bike.
    /// </summary>
    public Material bodymaterial;

    public Material chassismaterial;

    public Material vanne1material;

    public Material vanne2material;

    public Material seatmaterial;

    /// <summary>
    /// The fifteen stored fields hold what colorize last applied, three per material. Slot 1 is
    /// red, slot 2 is blue and slot 3 is green; colorize builds each colour as (key1, key3, key2),
    /// so each slot ends up equal to the saved key with the same suffix, for example storedbody2
    /// equals "&lt;index&gt;bodycolor2".
    /// </summary>
    public float storedchassis1;

    public float storedchassis2;

    public float storedchassis3;

    public float storedrim11;

    public float storedrim12;

    public float storedrim13;

    public float storedrim21;

    public float storedrim22;

    public float storedrim23;

    public float storedbody1;

    public float storedbody2;

    public float storedbody3;

    public float storedseat1;

    public float storedseat2;

    public float storedseat3;

    public float color1 = 1f;

    public float color2 = 1f;

    public float color3 = 1f;

    public GameObject townobjektit1;

    public GameObject dailyevent;

    /// <summary>
    /// Scratch value for spawncoinswheelie2: it loads the saved "bowlings" count, adds one and
    /// writes it back, so after the call it holds the new total.
    /// </summary>
    public int paidpart;

    /// <summary>
    /// Prefab shown at the canvas centre by newplayer; the garage variant below is used by
    /// newplayergarage.
    /// </summary>
    public GameObject newplayerhelper;

    public GameObject newplayerhelpergarage;

    public GameObject ghost;

    /// <summary>
    /// 1 while a daily event is running, 0 otherwise. Start sets it when the "dailyevent" pref was
    /// 1; restartmopo destroys the event object and clears it; spawncoinswheelie2 pays 1000 instead
    /// of 200 while it is 1.
    /// </summary>
    public int ollaankodailys;

    /// <summary>
    /// Exp multiplier shown by the exp popups. The initializer gives 1, but Start replaces it with
    /// the saved "expkerroin", and PlayerPrefs.GetInt returns 0 for a key that was never set, so a
    /// fresh save shows "+0 exp".
    /// </summary>
    public int expkerroin = 1;

    /// <summary>
    /// Sprite put on the "Tachometer" image for bikes 0–4, 8, 11, 21, 26, 32, 34 and 36; the other
    /// bikes leave the image's sprite unchanged.
    /// </summary>
    public Sprite mittarihidas;

    /// <summary>
    /// Amount shown by spawncoins, spawnstuntcoins, spawnstuntcoins5 and spawncoinspoltto. Those
    /// methods only read it. spawncoinswheelie2 overwrites it with the saved total plus its award,
    /// so a display call made after that shows the whole balance rather than one award.
    /// </summary>
    public float coins;

    /// <summary>
    /// Prefab for every popup method here. It must carry a UI Text, and spawncoinslap also needs a
    /// coinprefab component on it for the maxtime setting.
    /// </summary>
    public GameObject coinprefab;

    public GameObject endlessghost;

    public GameObject endlesghostii;

    public int randomsky;

    /// <summary>
    /// Map selector: Start handles 0, 666, 777, 888 and 999, and any other value builds no map.
    /// restartmopo refreshes the field from PlayerPrefs but does not rebuild the map.
    /// </summary>
    public int maa;

    /// <summary>
    /// Lap time in seconds shown by spawncoinslap, formatted to a whole number.
    /// </summary>
    public float laptime;

    /// <summary>
    /// Replacement rim mesh put on every rim variant by changeparts and changeparts3 when the
    /// "shadow" setting is 1 or 3.
    /// </summary>
    public Mesh hienovanne;

    /// <summary>
    /// Holds the objects tagged "seisoja" found when a daily event starts; Start destroys each of
    /// them.
    /// </summary>
    public GameObject[] respawns;

    public int colornumber;

    /// <summary>
    /// parts1 to parts3 keep the last exhaust, rim and brake indexes read from PlayerPrefs. In
    /// changeparts and changeparts3, parts1 is reused: it first holds the exhaust index, then the
    /// rim index.
    /// </summary>
    public int parts1;

    public int parts2;

    public int parts3;

    /// <summary>
    /// Counts shown by the flip, combo and donut popups; they are only read here.
    /// </summary>
    public int flips;

    public int tricks;

    public int donitsit;
	
	/// <summary>
	/// Skybox set by Start for maps 666 and 888; the other maps keep the scene's skybox.
	/// </summary>
	public Material secondSkybox;

    /// <summary>
    /// Rebuilds the bike without reloading the scene. It resets time and UI, removes the daily
    /// event and the old bike, spawns the prefab for moponumero at "spawnplace", then messages the
    /// camera and this object. Destroy in Unity takes effect at the end of the frame, so the old
    /// "mopo", "WheelFront" and "WheelBack" can still be found by name for the rest of the frame in
    /// which this runs.
    /// </summary>
    public void restartmopo()
    {
        // Sets game speed back to normal, so the new bike runs at real time whatever scale was set
        // before the restart, including 0.
        Time.timeScale = 1f;
        GameObject.Find("current wheelie2").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        // Starts freeing assets that nothing references any more. The call returns an
        // AsyncOperation that is not awaited, so the release finishes in the background.
        Resources.UnloadUnusedAssets();
        // The daily event object exists only while the flag is 1. The Find result is checked for
        // null before Destroy, and any exception inside is swallowed so the restart carries on.
        if (ollaankodailys == 1)
        {
            try
            {
                if (GameObject.Find("dailyevent"))
                {
                    Object.Destroy(GameObject.Find("dailyevent").gameObject);
                }
            }
            catch
            {
            }
        }
        // Cleared on every restart, so the restarted run counts as a normal run and
        // spawncoinswheelie2 pays 200 from now on.
        ollaankodailys = 0;
        // Only the field is refreshed. The map built in Start stays in place even if the saved
        // value has changed since.
        maa = PlayerPrefs.GetInt("maa");
        GameObject.Find("menuinfoa").GetComponent<UnityEngine.UI.Text>().text = "Menu";
        GameObject.Find("sound1").GetComponent<AudioSource>().volume = 1f;
        // If "sound4" is missing, Find returns null and the member access throws a
        // NullReferenceException. The empty catch swallows it, which also skips the volume change
        // on the next line.
        try
        {
            GameObject.Find("sound4").SendMessage("findparts");
            GameObject.Find("sound4").GetComponent<AudioSource>().volume = 0.2f;
        }
        catch
        {
        }
        // The camera's ready flag is set to 0 before the bike it follows is destroyed; findparts2
        // is sent to the camera only after the new bike exists.
        GameObject.Find("Main Camera").GetComponent<BikeCamera>().ready = 0;
        Object.Destroy(GameObject.Find("mopo"));
        // These three names belong to the bike's own hierarchy. They are destroyed by name as well
        // as with "mopo", inside a try whose empty catch lets the restart go on if any step
        // throws.
        try
        {
            Object.Destroy(GameObject.Find("Player"));
            Object.Destroy(GameObject.Find("WheelFront"));
            Object.Destroy(GameObject.Find("WheelBack"));
        }
        catch
        {
        }
        GameObject.Find("lap record").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        GameObject.Find("timeattacktext").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        GameObject.Find("current wheelie").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        // Same chain as in Start, so a new bike has to be added to both. Each branch instantiates
        // a Resources prefab at the Canvas position and rotation, then moves it; the instance has
        // no parent, so setting localPosition sets its world position to the spawnplace position.
        // The instance is turned 90° about Y and renamed "mopo", because every later Find("mopo")
        // depends on that name instead of the "(Clone)" name Unity gives by default.
        if (moponumero == 0)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo1skootteri"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            // Bike 0 is one of the bikes that switch the tachometer to mittarihidas. Bikes whose
            // branch has no such line keep whatever sprite the image already shows, which may be
            // the one left by an earlier bike.
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 1)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo2isorengasmopo"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 2)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo3minikrossi"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 3)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo4manki"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 4)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo5skootteri2"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 5)
        {
            // Bike 5 has no tachometer line, so the image keeps the sprite it already had.
            GameObject mopo = Object.Instantiate(Resources.Load("mopo6kevari1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 6)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo7cross250cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 7)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo8streetbike600cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 8)
        {
            // Bike 8 sets the tachometer sprite, as do 11, 21, 26, 32, 34 and 36 further down.
            GameObject mopo = Object.Instantiate(Resources.Load("mopo9harley"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 9)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo10fighter"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 10)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo11cross350cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 11)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo12cross500cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 12)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo13pv1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 13)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo14streetbike1000cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 14)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo15turbosuzuki1000"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 15)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo16turbonaked"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 16)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo17turbobusa"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 17)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo18pv2"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 18)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo19r1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 19)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo20jatkettu1000cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 20)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo21busa"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 21)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo22buell"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 22)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo23hypermotard"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 23)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo24monstermanki"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 24)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo25pv3"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 25)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo26r1turbo"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 26)
        {
            // Bike 26 sets the tachometer sprite and is also on the list of bikes that keep their
            // own rim meshes in changeparts and changeparts3.
            GameObject mopo = Object.Instantiate(Resources.Load("mopo27v10"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 27)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo28turbinebike"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 28)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo29busanos"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 29)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo30isorengasmopo"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 30)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo31r3"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 31)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo32stuntfreakteam"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 32)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo33trial"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 33)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo34fatass"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 34)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo35kick"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 35)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo36stunt"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 36)
        {
            // Last branch. For a value above 36 no prefab is spawned, and the two messages below
            // still go out with no "mopo" in the scene.
            GameObject mopo = Object.Instantiate(Resources.Load("mopo37cafe"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        // The camera is told to look up the new bike's parts. The old parts destroyed above are
        // only removed at the end of this frame, so a lookup by the same names in this frame may
        // still return them.
        GameObject.Find("Main Camera").SendMessage("findparts2");
        // changeparts3 begins with a one-second wait, so its lookups of "putkenpaikka",
        // "WheelFront" and "WheelBack" happen after the old objects have been removed and can only
        // match the new bike. It does not call colorize, so this path does not reapply the saved
        // colours.
        gameObject.SendMessage("changeparts3");
    }

    /// <summary>
    /// Runs once at scene start. The order is fixed: build the map, spawn the bike, then, if a
    /// daily event was requested, clear the tagged objects and add the event. Only after that are
    /// the camera retargeted and the parts and colours applied, because those steps look up objects
    /// that the spawns create.
    /// </summary>
    private void Start()
    {
        // GetInt returns 0 for a missing key, so a save without this key gives a multiplier of 0,
        // not the field's initial 1.
        expkerroin = PlayerPrefs.GetInt("expkerroin");
        maa = PlayerPrefs.GetInt("maa");
        // Each map branch instantiates at the Canvas transform and then sets localPosition; with
        // no parent this is the world position, so the maps sit at (0, 0.1, 0), except map 777,
        // which sits at y 3.9.
        if (maa == 0)
        {
            GameObject map = Object.Instantiate(Resources.Load("CityPrefabWithColliders2"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            map.transform.localPosition = new Vector3(0f, 0.1f, 0f);
            // Map 0 adds a second prefab, the "c" layer, over the base city at the same position.
            GameObject maplayer = Object.Instantiate(Resources.Load("CityPrefabWithColliders2c"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            maplayer.transform.localPosition = new Vector3(0f, 0.1f, 0f);
        }
        else if (maa == 666)
        {
            // Maps 666 and 888 swap the skybox and set the light on child 0 of "Directional Light"
            // to white. That child must have a Light component, or GetComponent returns null and
            // setting the colour throws.
            GameObject map = Object.Instantiate(Resources.Load("CityPrefabWithColliders2d"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            map.transform.localPosition = new Vector3(0f, 0.1f, 0f);
            RenderSettings.skybox = secondSkybox;
            GameObject.Find("Directional Light").transform.GetChild(0).GetComponent<Light>().color = Color.white;
        }
        else if (maa == 777)
        {
            // Map 777 is the only one raised to y 3.9; the other maps sit at 0.1.
            GameObject map = Object.Instantiate(Resources.Load("CityPrefabWithColliders2e"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            map.transform.localPosition = new Vector3(0f, 3.9f, 0f);
        }
        else if (maa == 888)
        {
            GameObject map = Object.Instantiate(Resources.Load("CityPrefabWithColliders2f"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            map.transform.localPosition = new Vector3(0f, 0.1f, 0f);
            RenderSettings.skybox = secondSkybox;
            GameObject.Find("Directional Light").transform.GetChild(0).GetComponent<Light>().color = Color.white;
        }
        else if (maa == 999)
        {
            // Map 999 uses the same base city as map 0, but with the "b" layer instead of "c".
            GameObject map = Object.Instantiate(Resources.Load("CityPrefabWithColliders2"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            map.transform.localPosition = new Vector3(0f, 0.1f, 0f);
            GameObject maplayer = Object.Instantiate(Resources.Load("CityPrefabWithColliders2b"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            maplayer.transform.localPosition = new Vector3(0f, 0.1f, 0f);
            // The layer is renamed without the "(Clone)" suffix, so a
            // Find("CityPrefabWithColliders2b") can match it.
            maplayer.gameObject.name = "CityPrefabWithColliders2b";
        }
        // The bike index is read after the map is built. A missing key gives 0, which spawns the
        // first prefab in the chain.
        moponumero = PlayerPrefs.GetInt("mopo");
        // Kept in step with the chain in restartmopo: same prefab names, same placement, same set
        // of bikes that swap the tachometer sprite.
        if (moponumero == 0)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo1skootteri"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 1)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo2isorengasmopo"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 2)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo3minikrossi"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 3)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo4manki"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 4)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo5skootteri2"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 5)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo6kevari1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 6)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo7cross250cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 7)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo8streetbike600cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 8)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo9harley"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 9)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo10fighter"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 10)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo11cross350cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 11)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo12cross500cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 12)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo13pv1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 13)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo14streetbike1000cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 14)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo15turbosuzuki1000"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 15)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo16turbonaked"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 16)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo17turbobusa"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 17)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo18pv2"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 18)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo19r1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 19)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo20jatkettu1000cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 20)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo21busa"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 21)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo22buell"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 22)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo23hypermotard"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 23)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo24monstermanki"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 24)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo25pv3"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 25)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo26r1turbo"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 26)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo27v10"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 27)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo28turbinebike"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 28)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo29busanos"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 29)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo30isorengasmopo"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 30)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo31r3"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 31)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo32stuntfreakteam"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 32)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo33trial"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 33)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo34fatass"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 34)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo35kick"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        else if (moponumero == 35)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo36stunt"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
        }
        else if (moponumero == 36)
        {
            GameObject mopo = Object.Instantiate(Resources.Load("mopo37cafe"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
            mopo.transform.localPosition = GameObject.Find("spawnplace").transform.position;
            mopo.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            mopo.name = "mopo";
            GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
        }
        // A daily event is one-shot: the pref is reset to 0 as soon as it is seen, so the next
        // scene load starts a normal run unless something sets the pref to 1 again.
        if (PlayerPrefs.GetInt("dailyevent") == 1)
        {
            // Every object tagged "seisoja" is collected here and destroyed in the loop below.
            // Destroy takes effect at the end of the frame, so these objects can still be found
            // for the rest of Start.
            respawns = GameObject.FindGameObjectsWithTag("seisoja");
            PlayerPrefs.SetInt("dailyevent", 0);
            ollaankodailys = 1;
            for (int i = 0; i < respawns.Length; i++)
            {
                Object.Destroy(respawns[i].gameObject);
            }
            // Moves the bike spawned above back onto "spawnplace". The lookup relies on the "mopo"
            // rename done in the spawn chain.
            GameObject.Find("mopo").transform.localPosition = GameObject.Find("spawnplace").transform.position;
            // The daily event prefab is placed at the fixed world point (307, 0, 82) and named
            // "dailyevent", so restartmopo can find it by that name and remove it.
            GameObject daily = Object.Instantiate(dailyevent, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
            daily.transform.localPosition = new Vector3(307f, 0f, 82f);
            daily.gameObject.name = "dailyevent";
        }
        // Retargets the camera on the new bike, then applies parts and colours at once. Nothing
        // that changeparts looks up is being destroyed here, so unlike the restart path no wait is
        // needed.
        GameObject.Find("Main Camera").GetComponent<BikeCamera>().newtarget();
        changeparts();
    }

    /// <summary>
    /// Puts a loading icon in the middle of the canvas. SetParent with worldPositionStays false
    /// keeps the prefab's local transform, and the zero localPosition then puts it on the canvas
    /// pivot. Nothing here removes the icon.
    /// </summary>
    public void makeloading()
    {
        GameObject loading = Object.Instantiate(loadingicon, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        loading.transform.SetParent(GameObject.Find("Canvas").transform, false);
        loading.transform.localPosition = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Delayed form of changeparts, used after restartmopo. After a one-second wait it calls testtt
    /// on the "Skidmarks" object's Skidmarks component, then applies the saved exhaust, rim and
    /// brake choices for moponumero. Unlike changeparts it does not call colorize.
    /// </summary>
    public System.Collections.IEnumerator changeparts3()
    {
        // The one-second wait lets the objects destroyed by restartmopo disappear before the name
        // lookups below, so "WheelFront" and "WheelBack" match only the new bike.
        yield return new WaitForSeconds(1f);
        GameObject.Find("Skidmarks").GetComponent<Skidmarks>().testtt();
        // Saved exhaust values 2 to 5 make only child (value − 1) of "putkenpaikka" active; for
        // example "7exhaust" = 4 shows child 3 and hides children 0, 1, 2 and 4. Values 0 and 1,
        // and anything above 5, leave the children as the prefab has them. A bike whose
        // "putkenpaikka" has fewer than five children makes GetChild throw.
        parts1 = PlayerPrefs.GetInt(moponumero + "exhaust");
        if (parts1 == 2)
        {
            GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 3)
        {
            GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 4)
        {
            GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 5)
        {
            GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(true);
        }
        // parts1 now holds the rim index. It is read before the shadow block, which does not use
        // it, and is used in the chain after that block.
        parts1 = PlayerPrefs.GetInt(moponumero + "rim");
        // The mesh swap below runs only when "shadow" is 1 or 3; for any other value, including a
        // missing key (0), the prefab meshes stay.
        if (PlayerPrefs.GetInt("shadow") == 1 || PlayerPrefs.GetInt("shadow") == 3)
        {
            // Eleven bikes keep their own rim meshes: 2, 3, 6, 10, 12, 17, 24, 26, 31, 32 and 34.
            // Every other bike gets the mesh swap.
            if (moponumero != 2 && moponumero != 3 && moponumero != 6 && moponumero != 10 && moponumero != 12 && moponumero != 17 && moponumero != 24 && moponumero != 26 && moponumero != 31 && moponumero != 32 && moponumero != 34)
            {
                // All ten rim variants are changed, five per wheel, whether active or not, so
                // switching rims later keeps the same mesh. Each gets hienovanne, a uniform 0.02
                // scale and a 90° Y rotation on the first child of the variant. The back wheel
                // uses children 1 to 5 and the front wheel children 0 to 4.
                GameObject.Find("WheelBack").transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(1).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(1).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelBack").transform.GetChild(2).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(2).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(2).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelBack").transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(3).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(3).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelBack").transform.GetChild(4).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(4).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(4).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelBack").transform.GetChild(5).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(5).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(5).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(1).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(1).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(2).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(2).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(2).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(3).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(3).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(4).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(4).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(4).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(0).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(0).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(0).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            }
        }
        // The rim index maps to different children on each wheel: back child = rim, front child =
        // rim − 1. For rim 3, WheelBack child 3 and WheelFront child 2 are shown and the other
        // four on each wheel are hidden. Back child 0 is never touched, and values outside 1 to 5
        // change nothing.
        if (parts1 == 1)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 2)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 3)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 4)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(true);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 5)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(true);
        }
        // The brake variants are children 5 to 7 of "WheelFront". Values 2 and 4 show child 6,
        // values 3 and 5 show child 7, and 0, 1 or anything else leaves the children as they are,
        // so child 5 is only made active by the prefab itself.
        parts3 = PlayerPrefs.GetInt(moponumero + "brake");
        if (parts3 == 2)
        {
            GameObject.Find("WheelFront").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(6).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(7).gameObject.SetActive(false);
        }
        else if (parts3 == 3)
        {
            GameObject.Find("WheelFront").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(6).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(7).gameObject.SetActive(true);
        }
        // This chain starts a new if rather than continuing the else-if chain above. Because the
        // values differ it never overrides a branch above; it only maps 4 and 5 onto the same two
        // children as 2 and 3.
        if (parts3 == 4)
        {
            GameObject.Find("WheelFront").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(6).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(7).gameObject.SetActive(false);
        }
        else if (parts3 == 5)
        {
            GameObject.Find("WheelFront").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(6).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(7).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Applies the saved exhaust, rim and brake choices for moponumero to the bike in the scene
    /// right away, then recolours it with colorize. Start calls it directly. The steps match
    /// changeparts3 without the wait and the Skidmarks call, so a change to the part mapping has to
    /// be made in both methods.
    /// </summary>
    public void changeparts()
    {
        // Exhaust: saved values 2 to 5 show child (value − 1) of "putkenpaikka" and hide the other
        // four; any other value leaves the prefab's own setup.
        parts1 = PlayerPrefs.GetInt(moponumero + "exhaust");
        if (parts1 == 2)
        {
            GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 3)
        {
            GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 4)
        {
            GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 5)
        {
            GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(true);
        }
        // parts1 is reused for the rim index. The shadow mesh swap in between does not read it.
        parts1 = PlayerPrefs.GetInt(moponumero + "rim");
        if (PlayerPrefs.GetInt("shadow") == 1 || PlayerPrefs.GetInt("shadow") == 3)
        {
            // The same eleven excluded bikes as in changeparts3; the two lists have to be kept
            // identical.
            if (moponumero != 2 && moponumero != 3 && moponumero != 6 && moponumero != 10 && moponumero != 12 && moponumero != 17 && moponumero != 24 && moponumero != 26 && moponumero != 31 && moponumero != 32 && moponumero != 34)
            {
                // Every rim variant on both wheels gets hienovanne at scale 0.02 with a 90° Y
                // turn, so the swap holds whichever variant the chain below shows.
                GameObject.Find("WheelBack").transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(1).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(1).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelBack").transform.GetChild(2).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(2).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(2).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelBack").transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(3).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(3).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelBack").transform.GetChild(4).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(4).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(4).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelBack").transform.GetChild(5).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelBack").transform.GetChild(5).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelBack").transform.GetChild(5).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(1).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(1).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(2).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(2).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(2).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(3).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(3).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(3).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(4).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(4).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(4).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                GameObject.Find("WheelFront").transform.GetChild(0).GetChild(0).gameObject.GetComponent<MeshFilter>().mesh = hienovanne;
                GameObject.Find("WheelFront").transform.GetChild(0).GetChild(0).gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
                GameObject.Find("WheelFront").transform.GetChild(0).GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
            }
        }
        // Rim r in 1 to 5 shows WheelBack child r and WheelFront child r − 1. For example, rim 1
        // shows back child 1 and front child 0. Other values leave both wheels unchanged.
        if (parts1 == 1)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 2)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 3)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 4)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(true);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (parts1 == 5)
        {
            GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(true);
        }
        // Brake 2 or 4 shows front child 6, brake 3 or 5 shows child 7; the two chains never both
        // match, because each tests different values.
        parts3 = PlayerPrefs.GetInt(moponumero + "brake");
        if (parts3 == 2)
        {
            GameObject.Find("WheelFront").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(6).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(7).gameObject.SetActive(false);
        }
        else if (parts3 == 3)
        {
            GameObject.Find("WheelFront").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(6).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(7).gameObject.SetActive(true);
        }
        if (parts3 == 4)
        {
            GameObject.Find("WheelFront").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(6).gameObject.SetActive(true);
            GameObject.Find("WheelFront").transform.GetChild(7).gameObject.SetActive(false);
        }
        else if (parts3 == 5)
        {
            GameObject.Find("WheelFront").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(6).gameObject.SetActive(false);
            GameObject.Find("WheelFront").transform.GetChild(7).gameObject.SetActive(true);
        }
        // Colours are applied last, after the parts chains, and only on this path; the delayed
        // path after a restart does not recolour.
        colorize();
    }

    /// <summary>
    /// Applies exhaust, rim and brake choices to a second bike model whose objects carry a "1"
    /// suffix ("putkenpaikka1", "WheelBack1", "WheelFront1", "Steer1"). The bike index comes from
    /// the mopo field of the rendercamera component on "renderplace", not from moponumero. Each
    /// part has three variants here instead of five.
    /// </summary>
    public void changeparts2()
    {
        // The index is joined to the part name as text, so if rendercamera.mopo is 9 the key read
        // is "9exhaust". "renderplace" is looked up once for each of the three keys.
        parts1 = PlayerPrefs.GetInt(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo + "exhaust");
        parts2 = PlayerPrefs.GetInt(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo + "rim");
        parts3 = PlayerPrefs.GetInt(GameObject.Find("renderplace").GetComponent<rendercamera>().mopo + "brake");
        // Exhaust 2 or 3 shows child 1 or 2 of "putkenpaikka1"; 0, 1 and higher values leave the
        // children as they are.
        if (parts1 == 2)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
        }
        else if (parts1 == 3)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
        }
        // Same offset as on the main bike: back child = rim, front child = rim − 1, here for rim 1
        // to 3 only. Rims 4 and 5, which the main bike supports, change nothing here.
        if (parts2 == 1)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
        }
        else if (parts2 == 2)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
        }
        else if (parts2 == 3)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(true);
        }
        // On this model the brake choice drives the children of "Steer1"; 2 shows child 1 and 3
        // shows child 2, while 1 is not handled and leaves the current state.
        if (parts3 == 2)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
        }
        else if (parts3 == 3)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Menu version of changeparts2, keyed on moponumero instead of the render camera's index. It
    /// sets exhaust and brake on the "1"-suffixed objects and leaves the rims alone.
    /// </summary>
    public void changepartsmenu()
    {
        parts1 = PlayerPrefs.GetInt(moponumero + "exhaust");
        parts3 = PlayerPrefs.GetInt(moponumero + "brake");
        // Exhaust mapping is the same as in changeparts2: 2 shows child 1, 3 shows child 2,
        // anything else changes nothing.
        if (parts1 == 2)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
        }
        else if (parts1 == 3)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
        }
        // Unlike changeparts2, brake 1 is handled here and shows child 0 of "Steer1", so a choice
        // of 1 resets the menu model to its first variant.
        if (parts3 == 1)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
        }
        else if (parts3 == 2)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
        }
        else if (parts3 == 3)
        {
            GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Reads three floats per material from PlayerPrefs and builds each colour as (suffix 1, suffix
    /// 3, suffix 2): suffix 3 goes to green and suffix 2 to blue. Example for bike 5 with
    /// "5bodycolor1" = 0.2, "5bodycolor2" = 0.4 and "5bodycolor3" = 0.6: the body becomes RGB (0.2,
    /// 0.6, 0.4). A missing key reads as 0, so a bike with no saved colour turns black. The
    /// three-argument Color constructor sets alpha to 1.
    /// </summary>
    public void colorize()
    {
        chassismaterial.color = new Color(PlayerPrefs.GetFloat(moponumero + "chassiscolor1"), PlayerPrefs.GetFloat(moponumero + "chassiscolor3"), PlayerPrefs.GetFloat(moponumero + "chassiscolor2"));
        vanne1material.color = new Color(PlayerPrefs.GetFloat(moponumero + "rim1color1"), PlayerPrefs.GetFloat(moponumero + "rim1color3"), PlayerPrefs.GetFloat(moponumero + "rim1color2"));
        vanne2material.color = new Color(PlayerPrefs.GetFloat(moponumero + "rim2color1"), PlayerPrefs.GetFloat(moponumero + "rim2color3"), PlayerPrefs.GetFloat(moponumero + "rim2color2"));
        bodymaterial.color = new Color(PlayerPrefs.GetFloat(moponumero + "bodycolor1"), PlayerPrefs.GetFloat(moponumero + "bodycolor3"), PlayerPrefs.GetFloat(moponumero + "bodycolor2"));
        seatmaterial.color = new Color(PlayerPrefs.GetFloat(moponumero + "seatcolor1"), PlayerPrefs.GetFloat(moponumero + "seatcolor3"), PlayerPrefs.GetFloat(moponumero + "seatcolor2"));
        // Reading back r, b, g into slots 1, 2, 3 undoes the swap above. In the example,
        // storedbody1 = 0.2, storedbody2 = 0.4 and storedbody3 = 0.6, the same as the saved keys
        // with matching suffixes.
        storedchassis1 = chassismaterial.color.r;
        storedchassis2 = chassismaterial.color.b;
        storedchassis3 = chassismaterial.color.g;
        storedrim11 = vanne1material.color.r;
        storedrim12 = vanne1material.color.b;
        storedrim13 = vanne1material.color.g;
        storedrim21 = vanne2material.color.r;
        storedrim22 = vanne2material.color.b;
        storedrim23 = vanne2material.color.g;
        storedbody1 = bodymaterial.color.r;
        storedbody2 = bodymaterial.color.b;
        storedbody3 = bodymaterial.color.g;
        storedseat1 = seatmaterial.color.r;
        storedseat2 = seatmaterial.color.b;
        storedseat3 = seatmaterial.color.g;
    }

    /// <summary>
    /// Shows the coins field as a popup 100 units below the canvas centre. Each popup method
    /// follows the same pattern: instantiate coinprefab, parent it to the canvas with
    /// worldPositionStays false, then set the local offset and the text.
    /// </summary>
    public void spawncoins()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -100f, 0f);
        // The "#" format rounds to a whole number and prints nothing for zero, so coins = 1234.6
        // shows "+1235 Coins", while coins = 0 shows "+ Coins".
        popup.GetComponent<UnityEngine.UI.Text>().text = "+" + coins.ToString("#") + " Coins";
    }

    /// <summary>
    /// Exp popups sit 140 units below the centre; this one shows the plain multiplier, for example
    /// "+2 exp" when expkerroin is 2.
    /// </summary>
    public void spawnexp()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -140f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+" + expkerroin + " exp";
    }

    /// <summary>
    /// Triple award: multiplication binds tighter than string concatenation, so expkerroin 2 gives
    /// "+6 exp", not "+32 exp".
    /// </summary>
    public void spawnexp2()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -140f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+" + 3 * expkerroin + " exp";
    }

    /// <summary>
    /// Five times the multiplier, for example expkerroin 3 gives "+15 exp". Like the other exp
    /// popups it only displays the amount and stores no exp.
    /// </summary>
    public void spawnexp3()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -140f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+" + 5 * expkerroin + " exp";
    }

    /// <summary>
    /// Puts the new-player helper prefab at the canvas centre; this method does not track whether
    /// it has already been shown.
    /// </summary>
    public void newplayer()
    {
        GameObject helper = Object.Instantiate(newplayerhelper, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        helper.transform.SetParent(GameObject.Find("Canvas").transform, false);
        helper.transform.localPosition = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Garage variant of the helper, placed the same way as in newplayer.
    /// </summary>
    public void newplayergarage()
    {
        GameObject helper = Object.Instantiate(newplayerhelpergarage, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        helper.transform.SetParent(GameObject.Find("Canvas").transform, false);
        helper.transform.localPosition = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Lap popup, placed 220 units above the centre, so it is the only one above the middle of the
    /// screen.
    /// </summary>
    public void spawncoinslap()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, 220f, 0f);
        // The lap time is rounded by the "#" format, so 61.7 shows "Laptime: 62 S.". The coin
        // amount in the text is fixed and this method does not add it to any balance.
        popup.GetComponent<UnityEngine.UI.Text>().text = "Laptime: " + laptime.ToString("#") + " S.\n+20k coins";
        // Only this popup overrides maxtime on its coinprefab component, setting it to 200; every
        // other popup keeps the prefab's value.
        popup.GetComponent<coinprefab>().maxtime = 200f;
    }

    /// <summary>
    /// Fixed flip award text; flip, donut and combo popups all sit 200 units below the centre, so
    /// two of them shown at the same time overlap.
    /// </summary>
    public void spawncoinsvoltti()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -200f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+200 Flip Coins";
    }

    /// <summary>
    /// Fixed donut award text; it changes no stored value.
    /// </summary>
    public void spawncoinsdonitsi()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -200f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+100 Donuts Coins";
    }

    /// <summary>
    /// Shows the donut count, for example donitsit 3 gives "3x Donuts +100 Coins"; the coin figure
    /// is fixed and does not grow with the count.
    /// </summary>
    public void spawncoinsdonitsi2()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -200f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = donitsit + "x Donuts +100 Coins";
    }

    /// <summary>
    /// Flip count together with 200 per flip.
    /// </summary>
    public void spawncoinsvoltti2()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -200f, 0f);
        // The multiplication is done before concatenation, so flips = 3 reads "3 Flips 600+
        // Coins".
        popup.GetComponent<UnityEngine.UI.Text>().text = flips + " Flips " + 200 * flips + "+ Coins";
    }

    /// <summary>
    /// Count-only flip popup, with no coin figure.
    /// </summary>
    public void spawncoinsvoltti3()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -200f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = flips + " Flips";
    }

    /// <summary>
    /// Shows the combo count from tricks, for example "4x Combo stunt".
    /// </summary>
    public void spawncoinstuntti()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -200f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = tricks + "x Combo stunt";
    }

    /// <summary>
    /// Near-wheelie popups sit 220 units below the centre, the lowest offset used here.
    /// </summary>
    public void spawncoinswheelie()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -220f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+200 Near wheelie Coins";
    }

    /// <summary>
    /// The only popup that changes saved data: it adds a bowling award to the saved coins, to the
    /// bike's BikeControl.roundcoins, and adds one to the saved "bowlings" count. The award is 200
    /// in a normal run and 1000 while ollaankodailys is 1.
    /// </summary>
    public void spawncoinswheelie2()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -220f, 0f);
        if (ollaankodailys == 0)
        {
            popup.GetComponent<UnityEngine.UI.Text>().text = "+200  Bowling Coins!";
            // The saved total is loaded into the float field before adding, so if "coins" holds
            // 5000 the field becomes 5200 and that is written back. This overwrites the coins
            // field that the display popups read.
            coins = PlayerPrefs.GetInt("coins");
            coins += 200f;
            // Needs the bike under the name "mopo" with a BikeControl component; without it Find
            // or GetComponent returns null and this line throws before the coins are saved.
            GameObject.Find("mopo").GetComponent<BikeControl>().roundcoins += 200;
            // Rounding back to an int is exact for whole amounts but, because the field is a
            // float, totals above 2^24 (16,777,216) can lose units.
            PlayerPrefs.SetInt("coins", Mathf.RoundToInt(coins));
        }
        else
        {
            popup.GetComponent<UnityEngine.UI.Text>().text = "+1000  Bowling Coins!";
            coins = PlayerPrefs.GetInt("coins");
            // Daily event branch: same steps as the normal branch with 1000 instead of 200.
            coins += 1000f;
            GameObject.Find("mopo").GetComponent<BikeControl>().roundcoins += 1000;
            PlayerPrefs.SetInt("coins", Mathf.RoundToInt(coins));
        }
        // Counted on both branches, once per call, after the coins have been saved.
        paidpart = PlayerPrefs.GetInt("bowlings");
        paidpart++;
        PlayerPrefs.SetInt("bowlings", paidpart);
    }

    /// <summary>
    /// Fixed loop bonus text, 160 units below the centre, the offset shared by the stunt popups.
    /// </summary>
    public void spawnloopcoins()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -160f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+500 loop bonus!";
    }

    /// <summary>
    /// Shows the coins field with the "#" rounding, for example 347.2 reads "347+ Stunt bonus!". A
    /// zero value prints nothing before the "+".
    /// </summary>
    public void spawnstuntcoins()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -160f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = coins.ToString("#") + "+ Stunt bonus!";
    }

    /// <summary>
    /// Fixed combo bonus text; it does not use the tricks count.
    /// </summary>
    public void spawnstuntcoins2()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -160f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+300 Combo Stunt bonus!";
    }

    /// <summary>
    /// Fixed text only; no coins are added here.
    /// </summary>
    public void spawnstuntcoins3()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -160f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+50 Clutch bomb!";
    }

    /// <summary>
    /// Fixed text only, at the same offset as the other stunt popups.
    /// </summary>
    public void spawnstuntcoins4()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -160f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+100 Plate destroyed!";
    }

    /// <summary>
    /// Uses the float's default ToString instead of "#", so 150 shows "150+ Tail to ground!" but
    /// 150.5 keeps its decimal and 0 shows "0+".
    /// </summary>
    public void spawnstuntcoins5()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -160f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = coins + "+ Tail to ground!";
    }

    /// <summary>
    /// Same text and "#" formatting as spawncoins, but placed at the stunt offset of 160 units
    /// below the centre instead of 100.
    /// </summary>
    public void spawncoinspoltto()
    {
        GameObject popup = Object.Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        popup.transform.SetParent(GameObject.Find("Canvas").transform, false);
        popup.transform.localPosition = new Vector3(0f, -160f, 0f);
        popup.GetComponent<UnityEngine.UI.Text>().text = "+" + coins.ToString("#") + " Coins";
    }

    /// <summary>
    /// Overwrites, without adding, three saved values: the coin balance, the premium flag and the
    /// exp total. Other code reading these keys sees the new values at once; Unity writes
    /// PlayerPrefs to disk when the application quits, and no explicit Save is called here.
    /// </summary>
    public void givemoney()
    {
        PlayerPrefs.SetInt("coins", 400000000);
        PlayerPrefs.SetInt("ispremium", 1);
        PlayerPrefs.SetInt("exp", 999991);
    }
}
