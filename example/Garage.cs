// Scene 0, the garage: the bike preview, its menus, the shop and the level and achievement lists.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Read by index together with AchievementSteps: achievement b (0 to 53) takes kind b % 3
        /// from both arrays and step b / 3 + 1, and its target is the step times that kind's step
        /// size.
        /// </summary>
        static readonly string[] AchievementPrefs = { "bowlings", "driftmeter", "exp" };
        static readonly int[] AchievementSteps = { 5, 100, 1000 };

        /// <summary>
        /// Creates each object of the garage by name, attaches components and fills their fields.
        /// Some steps must come after others: GameObject.Find at the AlsoCalls entry finds
        /// openpaintmenu only once the opener loop has made it, and the coins label and the level
        /// and achievement contents exist before the objects that receive them.
        /// </summary>
        static void Garage()
        {
            GameObject canvas = Obj("Canvas");
            // Kept so the renderplace's rendercamera can be given it as coinobject further down.
            GameObject coins = Label("coins", canvas).gameObject;
            Label("exp", canvas);
            Label("exp record", canvas);
            With<Image>(Obj("badgelogo", canvas), i => i.sprite = Pic("badge1"));
            Label("globalname", canvas);
            Label("bonuscoinsxx", canvas);

            string[] openers = { "gotoplay", "openpartsmenu", "openpaintmenu", "openupgradesmenu" };
            // Each opener's shownumber is its position counted from 1: gotoplay 1, openpartsmenu
            // 2, openpaintmenu 3, openupgradesmenu 4. The added Button gives Tap a Selectable to
            // check for interactable.
            for (int n = 1; n <= 4; n++) Options(openers[n - 1], canvas, n).gameObject.AddComponent<Button>();
            // Tapping showopti on openpaintmenu is followed, before the same frame runs, by a tap
            // of loadmopo on savepaintbutton; Host looks the pair up by the tapped object and the
            // method name.
            AlsoCalls[(GameObject.Find("openpaintmenu"), "showopti")] = ("savepaintbutton", "loadmopo");
            GameObject buy = Obj("selectglobalmopo", canvas);
            With<selectglobalmopo>(buy);
            Label("selectglobalmopotext", buy);
            Label("selectglobalprize", buy);
            Obj("partslocker", canvas);
            Obj("restoremenuopen", canvas);
            Obj("menuparent", canvas).transform.localPosition = new Vector3(0, 150, 0);

            GameObject parts = Offscreen("partsmenu", canvas);
            GameObject saveParts = Obj("savepartsbutton", parts);
            With<saveparts>(saveParts);
            Label("label", saveParts, "Buy");
            Label("total", saveParts, "0");
            string[] kinds = { "rim", "exhaust", "brake" };
            // Fifteen selectors, rim1 to rim5, exhaust1 to exhaust5 and brake1 to brake5;
            // isexhaust receives the kind index 0, 1 or 2 and number the 1 to 5 within that kind.
            for (int kind = 0; kind < 3; kind++)
                for (int n = 1; n <= 5; n++)
                {
                    // Copies of the loop counters: a C# for-loop variable is one variable shared
                    // by all iterations, so a lambda run after the loops would otherwise read kind
                    // 3 and n 6.
                    int k = kind, number = n;
                    With<selectparts>(Obj(kinds[kind] + n, parts), p => { p.isexhaust = k; p.number = number; });
                }

            GameObject paint = Offscreen("paintmenu", canvas);
            GameObject savePaint = Obj("savepaintbutton", paint);
            With<savepaint>(savePaint);
            // savepaint and sliderpaintchange share this object, so a tap on savepaintbutton calls
            // the method on whichever of the two Tap finds first with that name.
            With<sliderpaintchange>(savePaint, s =>
            {
                s.chassismaterial = Mat("chassiscolor");
                s.vanne1material = Mat("rim1color");
                s.vanne2material = Mat("rim2color");
                s.bodymaterial = Mat("bodycolor");
                s.seatmaterial = Mat("seatcolor");
            });
            Label("label", savePaint, "Buy");
            Label("total", savePaint, "0");
            for (int n = 1; n <= 3; n++)
                Handlers[With<Slider>(Obj("Slider" + n + "c", paint), s => s.value = 1f).gameObject] = ("savepaintbutton", "updatecolor");
            foreach (string part in new[] { "selectchassispaint", "selectvanne1paint", "selectvanne2paint", "selectbodypaint", "selectseatpaint" })
                With<Image>(Obj(part, paint));
            // Thirty-six selectors, paintbody1 to paintchassis12; isrim follows the array index,
            // so body gets 0, rim 1 and chassis 2, and colornumber runs 1 to 12.
            string[] painted = { "paintbody", "paintrim", "paintchassis" };
            int[] isrim = { 0, 1, 2 };
            for (int p = 0; p < 3; p++)
                for (int n = 1; n <= 12; n++)
                {
                    // Per-iteration copies, for the same reason as with the part selectors.
                    int r = isrim[p], colour = n;
                    With<selectpaint>(Obj(painted[p] + n, paint), s => { s.isrim = r; s.colornumber = colour; });
                }
            GameObject colours = Obj("paintcolors");
            With<paintcolors>(colours, c =>
            {
                c.reff = Mat("reff"); c.defaultmusta = Mat("defaultmusta");
                c.rimcolor1 = Mat("rimcolor1"); c.rimcolor2 = Mat("rimcolor2"); c.rimcolor3 = Mat("rimcolor3");
                c.rimcolor4 = Mat("rimcolor4"); c.rimcolor5 = Mat("rimcolor5"); c.rimcolor6 = Mat("rimcolor6");
                c.rimcolor7 = Mat("rimcolor7"); c.rimcolor8 = Mat("rimcolor8"); c.rimcolor9 = Mat("rimcolor9");
                c.rimcolor10 = Mat("rimcolor10"); c.rimcolor11 = Mat("rimcolor11");
            });

            GameObject upgrades = Offscreen("upgradeskehys", canvas);
            string[] upgradeNames = { "buybrake1global", "buysuspension1global", "buymotor1global" };
            string[] upgradeKinds = { "brake", "suspension", "motor" };
            // Rows for brake, suspension and motor; Upgrade gives each a buyupgrade holding its
            // kind, plus level and price labels.
            for (int u = 0; u < 3; u++) Upgrade(upgradeNames[u], upgrades, upgradeKinds[u]);
            for (int u = 3; u < 7; u++) Obj("row" + u, upgrades);
            // The turbo label and row start inactive, so GameObject.Find, and with it any host
            // command naming buyturbo1global, cannot reach them until they are activated.
            Label("turbolabel", upgrades, "Turbo").gameObject.SetActive(false);
            Upgrade("buyturbo1global", upgrades, "turbo").SetActive(false);

            GameObject window = Offscreen("levelwindow", canvas);
            foreach (int n in new[] { 9, 13, 32 }) Options("showoptions" + n, window, n);
            Options("showoptions15", window, 15);
            Options("showoptions12", Obj("endlesswindow", window), 12);
            // Track 777 costs 10000 and track 888 costs 50000; each button's label reads Buy
            // followed by the price.
            Track("track777", window, 777, 10000);
            Track("track888", window, 888, 50000);

            GameObject levelMenu = Offscreen("levelmenu", canvas);
            GameObject levels = Obj("contentlevels", Obj("levelscroll", levelMenu, false));
            // Three hundred level buttons. challengenumber is zero-based, so level1 is challenge
            // 0, and only level1 is explicitly unlocked; the others keep whatever islocked their
            // component starts with.
            for (int a = 1; a <= 300; a++)
            {
                GameObject level = Obj("level" + a, levels);
                // The gold target comes from the last digit: % and * bind left to right, so this
                // is 20 + (a % 10) * 5; level 1 gives 25, level 10 gives 20 and level 19 gives 65,
                // so targets cycle from 20 to 65 every ten levels.
                int gold = 20 + a % 10 * 5;
                With<Image>(level);
                With<startchallenge>(level, s =>
                {
                    s.gold = Pic("gold"); s.silver = Pic("silver"); s.brown = Pic("brown");
                    s.targettimetogold = gold;
                    s.challengenumber = a - 1;
                    if (a == 1) s.islocked = 0;
                });
                With<Image>(Obj("medal", level));
                Label("number", level);
            }

            GameObject stats = Offscreen("mystatswindow", canvas);
            Label("driftingrecord", stats);
            Label("driftingrecord2", stats);
            Obj("rankinglist", Offscreen("dailyrankingmenu", canvas), false);
            GameObject shop = Offscreen("shopmenu", canvas);
            for (int n = 1; n <= 4; n++) Obj("buybutton" + n, shop);
            // Fifty-four achievements are 18 steps of the 3 kinds.
            GameObject achievements = Obj("contentachi", Obj("Viewportachi", canvas), false);
            for (int b = 0; b < 54; b++)
            {
                // Example: b = 7 gives kind 1, driftmeter, and step 3, so achi8 targets 3 * 100 =
                // 300; b = 53 gives exp at step 18, a target of 18000.
                int step = b / 3 + 1, kind = b % 3;
                GameObject item = Obj("achi" + (b + 1), achievements);
                With<Image>(item);
                With<achi>(item, x => { x.prefname = AchievementPrefs[kind]; x.target = step * AchievementSteps[kind]; });
            }
            foreach (int n in new[] { 5, 6, 600, 66, 666, 7, 8 }) Options("showoptions" + n, canvas, n);
            // The level and achievement lists are handed to these two showoptions2 objects, which
            // is why their contents are created first.
            With<showoptions2>(Obj("showoptions10", window), s => { s.shownumber = 10; s.contentlevels = levels; });
            With<showoptions2>(Obj("showoptions14", canvas), s => { s.shownumber = 14; s.contentachi = achievements; });

            Offscreen("rate", canvas).AddComponent<rate>();
            With<rewardd>(Obj("rewardd", canvas));

            // The camera hangs from a pivot, 1.5 up and 6 back; the MainCamera tag lets
            // Camera.main find it.
            GameObject pivot = Obj("camerapivot");
            GameObject camera = Obj("Main Camera", pivot);
            camera.tag = "MainCamera";
            camera.transform.localPosition = new Vector3(0, 1.5f, -6);
            With<Camera>(camera);
            Obj("colorwheel", camera, false);

            GameObject place = Obj("renderplace");
            With<rendercamera>(place, r =>
            {
                r.camera = camera.GetComponent<Camera>();
                r.camerapivot = pivot;
                r.coinobject = coins;
                r.badge1 = Pic("badge1"); r.badge2 = Pic("badge2"); r.badge3 = Pic("badge3"); r.badge4 = Pic("badge4"); r.badge5 = Pic("badge5");
                r.badge6 = Pic("badge6"); r.badge7 = Pic("badge7"); r.badge8 = Pic("badge8"); r.badge9 = Pic("badge9"); r.badge10 = Pic("badge10");
                // Fills mopo1, mopo2 and onward from previews by position. Type.GetField returns
                // null for a name with no public field, so previews must not hold more entries
                // than rendercamera has mopo fields.
                for (int i = 0; i < previews.Length; i++) typeof(rendercamera).GetField("mopo" + (i + 1)).SetValue(r, previews[i]);
            });

            // The garage passes false, so its bikespawn stays disabled.
            Spawner(false);
            Sound1();
            With<eventtracker>(Obj("eventtracker"));
            With<CompleteProject.Purchaser>(Obj("Purchaser"));

            With<pyorii>(Obj("fan"));
            GameObject tyres = Obj("tyrestack");
            With<pyoriirengas>(tyres);
            for (int n = 0; n < 3; n++) Obj("tyre" + n, tyres);
            // Props makes a parent with children cars0 to cars2, props0 to props5 and showbikes0
            // to showbikes1 for these scripts.
            Props("cars", 3).AddComponent<randomautot>();
            Props("props", 6).AddComponent<randomjutut>();
            Props("showbikes", 2).AddComponent<showmopot>();
        }

        /// <summary>
        /// Wraps Obj and sets the new object's showoptions2 shownumber; returning the component
        /// lets callers reach its GameObject.
        /// </summary>
        static showoptions2 Options(string name, GameObject parent, int number)
        {
            return With<showoptions2>(Obj(name, parent), s => s.shownumber = number);
        }

        /// <summary>
        /// Parks an object at local x 9990; with its parent near the origin, that is beyond the
        /// 5000 bound past which Host's screen command skips texts, until something moves it back.
        /// </summary>
        static GameObject Offscreen(string name, GameObject parent)
        {
            GameObject go = Obj(name, parent);
            go.transform.localPosition = new Vector3(9990, 0, 0);
            return go;
        }

        /// <summary>
        /// Returns the row so a caller can hide it, as is done with the turbo row.
        /// </summary>
        static GameObject Upgrade(string name, GameObject parent, string kind)
        {
            GameObject row = Obj(name, parent);
            With<buyupgrade>(row, b => b.upgrade = kind);
            Label("level", row);
            Label("price", row);
            return row;
        }

        /// <summary>
        /// The button's selecttrack gets the track number and price, and its label is built from
        /// the price.
        /// </summary>
        static void Track(string name, GameObject parent, int number, int price)
        {
            GameObject button = Obj(name, parent);
            Label("label", button, "Buy " + price);
            With<selecttrack>(button, t => { t.maanumero = number; t.prize = price; });
        }

        /// <summary>
        /// Children are numbered from 0, name0 to name(count - 1).
        /// </summary>
        static GameObject Props(string name, int count)
        {
            GameObject go = Obj(name);
            for (int n = 0; n < count; n++) Obj(name + n, go, false);
            return go;
        }

        /// <summary>The bikespawn of a scene: in the garage it is disabled, and only its methods are called.</summary>
        static void Spawner(bool ride)
        {
            GameObject go = Obj("bikespawn");
            With<bikespawn>(go, b =>
            {
                // The ride passes true; every other field is filled the same way in both scenes.
                b.enabled = ride;
                b.loadingicon = loading;
                b.coinprefab = coinPopup;
                b.newplayerhelper = helper;
                b.newplayerhelpergarage = helperGarage;
                b.dailyevent = dailyEvent;
                b.bodymaterial = Mat("bodycolor");
                b.chassismaterial = Mat("chassiscolor");
                b.vanne1material = Mat("rim1color");
                b.vanne2material = Mat("rim2color");
                b.seatmaterial = Mat("seatcolor");
                b.mittarihidas = Pic("mittarihidas");
                b.hienovanne = Asset<Mesh>("hienovanne");
                b.secondSkybox = Mat("skybox2");
            });
        }

        static void Sound1()
        {
            GameObject go = Obj("sound1");
            With<AudioSource>(go, a => a.clip = Clip("kumenpoltto"));
            With<sound1>(go, s =>
            {
                // Each public AudioClip field is filled with the clip that has the field's own
                // name, so a new clip field needs a clip of the same name.
                foreach (System.Reflection.FieldInfo f in typeof(sound1).GetFields())
                    if (f.FieldType == typeof(AudioClip)) f.SetValue(s, Clip(f.Name));
            });
        }
    }
}
