/*
 * Lets the player recolour five parts of a moped with three UI sliders and keeps the result in
 * PlayerPrefs. A selection method (ischassis, isrim1, isrim2, isbody, isseat) sets partnumber and
 * highlights its button. updatecolor then copies the sliders into that part's material and stored
 * fields. loadmopedcolors fills every material and stored field from PlayerPrefs, and savecolor
 * writes all stored fields back under keys prefixed by moponumero. Slider 2 drives blue and slider
 * 3 drives green, and load and save keep that same mapping, so values round-trip unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class sliderpaintchange : MonoBehaviour
{

    /// <summary>
    /// Prefix for every color key and the value saved as "mopo"; for example, 3 gives keys like
    /// "3bodycolor2".
    /// </summary>
    public int moponumero;
    public int partnumber;
    /// <summary>
    /// Each part keeps three values in slider order (1, 2, 3), which become red, blue and green;
    /// savecolor persists these fields, not the materials.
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
    /// <summary>
    /// Last slider readings taken by updatecolor; the starting 1 is replaced on the first call.
    /// </summary>
    public float color1 = 1;
    public float color2 = 1;
    public float color3 = 1;
    public GameObject[] respawns;
    public Material bodymaterial;
    public Material chassismaterial;
    public Material vanne1material;
    public Material vanne2material;
    public Material seatmaterial;
    

    

    // Use this for initialization
    void Start()
    {
        // Seeds default colors on the first run, before anything can load them.
        alustavarit();

    }

    /// <summary>
    /// Copies the three slider values into the material chosen by partnumber and into that part's
    /// stored fields; a partnumber outside 0 to 4 changes nothing. Example: sliders 0.8, 0.2, 0.5
    /// give red 0.8, green 0.5, blue 0.2, while the stored fields keep 0.8, 0.2, 0.5.
    /// </summary>
    public void updatecolor()
    {

     
    if (partnumber == 0)
    {
        color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
        color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
        color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;

        // Color takes red, green, blue, so color3 goes to green and color2 to blue; all five
        // branches use this order.
        chassismaterial.color = new Color(color1, color3, color2);
        storedchassis1 = color1;
        storedchassis2 = color2;
        storedchassis3 = color3;
    }
    else if (partnumber == 1)
    {
        color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
        color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
        color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;

        vanne1material.color = new Color(color1, color3, color2);
        storedrim11 = color1;
        storedrim12 = color2;
        storedrim13 = color3;
    }
    else if (partnumber == 2)
    {
        color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
        color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
        color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;

        vanne2material.color = new Color(color1, color3, color2);
        storedrim21 = color1;
        storedrim22 = color2;
        storedrim23 = color3;
    }
        else if (partnumber == 3)
        {
            color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
            color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
            color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;

            bodymaterial.color = new Color(color1, color3, color2);
            storedbody1 = color1;
            storedbody2 = color2;
            storedbody3 = color3;
        }
        else if (partnumber == 4)
        {
            color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
            color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
            color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;

            seatmaterial.color = new Color(color1, color3, color2);
            storedseat1 = color1;
            storedseat2 = color2;
            storedseat3 = color3;
        }

    }

    /// <summary>
    /// Selects part 0 for updatecolor, marks its button cyan and greys the other four; isrim1,
    /// isrim2, isbody and isseat do the same for parts 1 to 4.
    /// </summary>
    public void ischassis()
    {
        partnumber = 0;
        GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.cyan;
        GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.grey;
            // Needs an object named sound1 carrying the sound1 component, or this line throws.
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    }
    public void isrim1()
    {
        partnumber = 1;
        GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.cyan;
        GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    }
    public void isrim2()
    {
        partnumber = 2;
        GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.cyan;
            GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    }
        public void isbody()
        {
            partnumber = 3;
            GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.cyan;
            GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.grey;
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
        }

    public void isseat()
    {
        partnumber = 4;
        GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.cyan;
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
    }

    /// <summary>
    /// Writes the chassis fields; with moponumero 3 the keys are "3chassiscolor1" to
    /// "3chassiscolor3". The four methods after it follow the same pattern for rims, body and seat.
    /// </summary>
    public void storedchassis()
    {

        PlayerPrefs.SetFloat(moponumero + "chassiscolor1", storedchassis1);
        PlayerPrefs.SetFloat(moponumero + "chassiscolor2", storedchassis2);
        PlayerPrefs.SetFloat(moponumero + "chassiscolor3", storedchassis3);
    }

    
    public void storedrim1()
    {
        
        PlayerPrefs.SetFloat(moponumero + "rim1color1", storedrim11);
        PlayerPrefs.SetFloat(moponumero + "rim1color2", storedrim12);
        PlayerPrefs.SetFloat(moponumero + "rim1color3", storedrim13);
    }
    public void storedrim2()
    {
        PlayerPrefs.SetFloat(moponumero + "rim2color1", storedrim21);
        PlayerPrefs.SetFloat(moponumero + "rim2color2", storedrim22);
        PlayerPrefs.SetFloat(moponumero + "rim2color3", storedrim23);
    }

        public void storedbody()
        {
            PlayerPrefs.SetFloat(moponumero + "bodycolor1", storedbody1);
            PlayerPrefs.SetFloat(moponumero + "bodycolor2", storedbody2);
            PlayerPrefs.SetFloat(moponumero + "bodycolor3", storedbody3);
        }
        public void storedseat()
        {
            PlayerPrefs.SetFloat(moponumero + "seatcolor1", storedseat1);
            PlayerPrefs.SetFloat(moponumero + "seatcolor2", storedseat2);
            PlayerPrefs.SetFloat(moponumero + "seatcolor3", storedseat3);
        }
        /// <summary>
        /// Restores every part from PlayerPrefs and refills the stored fields, so a later savecolor
        /// writes the loaded colors back rather than the fields' zero defaults. A key never written
        /// reads as 0.
        /// </summary>
        public void loadmopedcolors()
        {
            // Keys 1, 3, 2 feed red, green, blue, matching updatecolor.
            chassismaterial.color = new Color(PlayerPrefs.GetFloat(moponumero + "chassiscolor1"), PlayerPrefs.GetFloat(moponumero + "chassiscolor3"), PlayerPrefs.GetFloat(moponumero + "chassiscolor2"));
            vanne1material.color = new Color(PlayerPrefs.GetFloat(moponumero + "rim1color1"), PlayerPrefs.GetFloat(moponumero + "rim1color3"), PlayerPrefs.GetFloat(moponumero + "rim1color2"));
            vanne2material.color = new Color(PlayerPrefs.GetFloat(moponumero + "rim2color1"), PlayerPrefs.GetFloat(moponumero + "rim2color3"), PlayerPrefs.GetFloat(moponumero + "rim2color2"));
            bodymaterial.color = new Color(PlayerPrefs.GetFloat(moponumero + "bodycolor1"), PlayerPrefs.GetFloat(moponumero + "bodycolor3"), PlayerPrefs.GetFloat(moponumero + "bodycolor2"));
            seatmaterial.color = new Color(PlayerPrefs.GetFloat(moponumero + "seatcolor1"), PlayerPrefs.GetFloat(moponumero + "seatcolor3"), PlayerPrefs.GetFloat(moponumero + "seatcolor2"));
            // Reading r, b, g undoes that swap, so the stored fields again hold keys 1 to 3 in
            // order; the same holds for every part below.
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
        /// Runs its loop only once per PlayerPrefs store, guarded by the "varit" flag. It seeds
        /// moped numbers 0 to 44 with a dark chassis and first rim, and a second rim that loads as
        /// Color(0.1, 0.1, 0.3), because key 2 feeds blue. Seat keys are not written, so they load
        /// as 0 until storedseat runs.
        /// </summary>
        public void alustavarit()
        {
            if (!PlayerPrefs.HasKey("varit"))
            {

                // The flag makes every later Start skip the loop, keeping any saved colors.
                PlayerPrefs.SetInt("varit", 1);
                for (int i = 0; i < 45; i++)
                {
                    PlayerPrefs.SetFloat(i + "chassiscolor1", 0.1f);
                    PlayerPrefs.SetFloat(i + "chassiscolor2", 0.1f);
                    PlayerPrefs.SetFloat(i + "chassiscolor3", 0.1f);
                    PlayerPrefs.SetFloat(i + "rim1color1", 0.1f);
                    PlayerPrefs.SetFloat(i + "rim1color2", 0.1f);
                    PlayerPrefs.SetFloat(i + "rim1color3", 0.1f);
                    PlayerPrefs.SetFloat(i + "rim2color1", 0.1f);
                    PlayerPrefs.SetFloat(i + "rim2color2", 0.3f);
                    PlayerPrefs.SetFloat(i + "rim2color3", 0.1f);
                    // Each body channel is drawn separately between 0.1 and 0.9, so each moped
                    // number gets its own body color.
                    PlayerPrefs.SetFloat(i + "bodycolor1", Random.RandomRange(0.1f, 0.9f));
                    PlayerPrefs.SetFloat(i + "bodycolor2", Random.RandomRange(0.1f, 0.9f));
                    PlayerPrefs.SetFloat(i + "bodycolor3", Random.RandomRange(0.1f, 0.9f));

                }
            }
        }

        /// <summary>
        /// Saves all five parts from the stored fields, not only the part being edited, so parts
        /// left untouched since loadmopedcolors keep their loaded values. It then records
        /// moponumero under "mopo", moves the paint menu to local position (9990, 150, 0) and
        /// deactivates the Main Camera's first child.
        /// </summary>
        public void savecolor()
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitaspray();
            storedchassis();
            storedrim1();
            storedrim2();
            storedbody();
            storedseat();
            PlayerPrefs.SetInt("mopo", moponumero);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
}
