/*
 * Plays the garage scene (scene 0) through the Game harness and checks what the player sees and
 * what is saved. Each test builds a fresh Game with its starting prefs, sends text commands ("tap
 * <object> <method>", "wait <seconds>", "drag", "pinch", "slider"), then reads scene objects and
 * PlayerPrefs through Game's static helpers. Game writes the prefs and clears the Purchaser
 * statics before the scene starts, so every test begins from the state it names. Disposing the
 * Game deletes its prefs file and fails the test if the engine logged any error. Panels count as
 * closed when their local x is 9990 and open at x 0.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>What the garage does (scene 0), played through the example host.</summary>
public class GarageTests
{
    /// <summary>
    /// Local position of a closed panel, as the parts menu shows after saving; only x moves, y
    /// stays 150.
    /// </summary>
    static readonly Vector3 Offscreen = new Vector3(9990, 150, 0);

    /// <summary>
    /// With no "newplayergarages" pref the helper prefab is spawned and shadow is set to 2.
    /// "ismuted" 1 sets the listener volume to 0. Exp 350 lies between 300 and 500, so the level is
    /// 3, the record shows the next threshold and bike 17, which needs level 3, is unlocked.
    /// </summary>
    [Fact]
    public void GarageOpensOnFirstLaunch()
    {
        using (Game game = new Game(0, ("coins", 1234567), ("exp", 350), ("ismuted", 1)))
        {
            Assert.Equal(0f, AudioListener.volume);
            Assert.NotNull(Obj("newplayerhelpergarage(Clone)"));
            Assert.Equal(2, Pref("shadow"));
            // The labels are checked after a second of play, as in the other counter tests.
            game.Run("wait 1");
            Assert.Equal("1 234 567", Text("coins"));
            Assert.Equal("3 Lvl", Text("exp"));
            Assert.Equal("Exp: 350 / 500", Text("exp record"));
            Assert.Equal("badge3", Get<Image>("badgelogo").sprite.name);
            Assert.Equal(1, Pref("unlocked17"));
        }
    }

    /// <summary>
    /// The saved "newplayergarages" flag suppresses the helper, the stored shadow value 3 is kept
    /// rather than reset to 2, and without "ismuted" the volume stays at 1.
    /// </summary>
    [Fact]
    public void LaterLaunchShowsNoHelperAndKeepsTheShadowSetting()
    {
        using (new Game(0, ("newplayergarages", 1), ("shadow", 3)))
        {
            Assert.Null(Obj("newplayerhelpergarage(Clone)"));
            Assert.Equal(3, Pref("shadow"));
            Assert.Equal(1f, AudioListener.volume);
        }
    }

    /// <summary>
    /// Digits are grouped in threes from the right with a space, e.g. 123456 becomes "123 456". At
    /// 10 000 000 the rows show the value printed without grouping.
    /// </summary>
    [Theory]
    [InlineData(0, "0")]
    [InlineData(999, "999")]
    [InlineData(1234, "1 234")]
    [InlineData(12345, "12 345")]
    [InlineData(123456, "123 456")]
    [InlineData(10000000, "10000000")]
    public void CoinsAreGroupedInThreesUpToTenMillion(int coins, string shown)
    {
        using (Game game = new Game(0, ("coins", coins)))
        {
            game.Run("wait 1");
            Assert.Equal(shown, Text("coins"));
        }
    }

    /// <summary>
    /// The rows give the exp thresholds 100, 300, 500, 1000, 2000, 5000, 10000, 20000 and 50000.
    /// The record shows the exp and the next threshold, e.g. 2000 gives level 6 and "2000 / 5000".
    /// Level 10 at 50000 has no next threshold, so the record drops the "/ ..." part. Bikes 17, 24,
    /// 25 and 26 unlock at levels 3, 6, 9 and 10, matching the captions in the locked-bike test.
    /// </summary>
    [Theory]
    [InlineData(99, "1 Lvl", "Exp: 99 / 100", "badge1", "")]
    [InlineData(100, "2 Lvl", "Exp: 100 / 300", "badge2", "")]
    [InlineData(999, "4 Lvl", "Exp: 999 / 1000", "badge4", "17")]
    [InlineData(1000, "5 Lvl", "Exp: 1000 / 2000", "badge5", "17")]
    [InlineData(2000, "6 Lvl", "Exp: 2000 / 5000", "badge6", "17 24")]
    [InlineData(9999, "7 Lvl", "Exp: 9999 / 10000", "badge7", "17 24")]
    [InlineData(10000, "8 Lvl", "Exp: 10000 / 20000", "badge8", "17 24")]
    [InlineData(20000, "9 Lvl", "Exp: 20000 / 50000", "badge9", "17 24 25")]
    [InlineData(50000, "10 Lvl", "Exp: 50000", "badge10", "17 24 25 26")]
    public void ExpBandsShowTheLevelAndUnlockTheirBikes(int exp, string level, string record, string badge, string unlocked)
    {
        using (Game game = new Game(0, ("exp", exp)))
        {
            game.Run("wait 1");
            Assert.Equal(level, Text("exp"));
            Assert.Equal(record, Text("exp record"));
            Assert.Equal(badge, Get<Image>("badgelogo").sprite.name);
            // Lists which of the four level bikes have "unlocked<n>" set to 1, joined by spaces,
            // so an empty string means none.
            string saved = string.Join(" ", new[] { 17, 24, 25, 26 }.Where(bike => Pref("unlocked" + bike) == 1));
            Assert.Equal(unlocked, saved);
            // The parts locker is moved off screen exactly when exp reaches 1000, i.e. from level
            // 5.
            Assert.Equal(exp >= 1000, At("partslocker").x == 9990);
        }
    }

    /// <summary>
    /// Without a "mopo" pref browsing starts at bike 0. Previous from 0 wraps to 36 and next from
    /// 36 wraps back to 0. "varit" 1 skips colour seeding, so the body tint comes from the three
    /// saved floats. Bike 36 is locked: it shows its price, play is disabled and the unlock button
    /// sits on screen at zero.
    /// </summary>
    [Fact]
    public void BrowsingWrapsAndShowsTheBike()
    {
        using (Game game = new Game(0, ("varit", 1), ("36bodycolor1", 0.25f), ("36bodycolor2", 0.5f), ("36bodycolor3", 0.75f)))
        {
            game.Run("tap renderplace previousmopo");
            Assert.Equal(36, Get<rendercamera>("renderplace").mopo);
            Assert.Equal("cafe", Text("globalname"));
            Assert.Equal("Bonus 7x", Text("bonuscoinsxx"));
            Assert.Equal("Unlock", Text("selectglobalmopotext"));
            Assert.Equal("1 800 000", Text("selectglobalprize"));
            Assert.False(Get<Button>("gotoplay").interactable);
            Assert.Equal(Vector3.zero, At("selectglobalmopo"));
            // The saved floats map 1 to red, 3 to green and 2 to blue. So 0.25, 0.5 and 0.75 give
            // Color(0.25, 0.75, 0.5), the same order the slider test uses.
            Assert.Equal(new Color(0.25f, 0.75f, 0.5f).ToString(), Example.Scenes.Mat("bodycolor").color.ToString());
            // Browsing replaces the shown model rather than adding one, so one object keeps the
            // rendermopo tag.
            Assert.Single(GameObject.FindGameObjectsWithTag("rendermopo"));
            game.Run("tap renderplace nextmopo");
            Assert.Equal(0, Get<rendercamera>("renderplace").mopo);
            Assert.Equal("Scooter 50cc", Text("globalname"));
            Assert.True(Get<Button>("openpaintmenu").interactable);
            // Bike 0 is owned, so the unlock button is moved off screen and the paint menu button
            // works.
            Assert.Equal(9990, At("selectglobalmopo").x);
        }
    }

    /// <summary>
    /// Bikes sold for coins show "Unlock" and a grouped price. Bikes gated by level show the level
    /// they need, with an empty price.
    /// </summary>
    [Theory]
    [InlineData(30, "Unlock", "1 500 000")]
    [InlineData(2, "Unlock", "100 000")]
    [InlineData(1, "Unlock", "50 000")]
    [InlineData(17, "Lvl 3\nRequired", "")]
    [InlineData(24, "Lvl 6\nRequired", "")]
    [InlineData(25, "Lvl 9\nRequired", "")]
    [InlineData(26, "Lvl 10\nRequired", "")]
    public void LockedBikesShowTheirPriceOrTheLevelTheyNeed(int bike, string caption, string price)
    {
        using (new Game(0, ("mopo", bike)))
        {
            Assert.Equal(caption, Text("selectglobalmopotext"));
            Assert.Equal(price, Text("selectglobalprize"));
        }
    }

    /// <summary>
    /// Bike 1 costs 50 000, so 60 000 leaves 10 000. The pref, the unlock flag, the play button and
    /// the label all follow; the wait lets the label refresh.
    /// </summary>
    [Fact]
    public void EnoughCoinsUnlockTheBike()
    {
        using (Game game = new Game(0, ("mopo", 1), ("coins", 60000)))
        {
            game.Run("tap selectglobalmopo click", "wait 1");
            Assert.Equal(10000, Pref("coins"));
            Assert.Equal(1, Pref("unlocked1"));
            Assert.True(Get<Button>("gotoplay").interactable);
            Assert.Equal("10 000", Text("coins"));
        }
    }

    /// <summary>
    /// 49 999 is one coin short of bike 1. Bike 17 is a level bike, so even 400 000 000 coins buy
    /// nothing, and neither coins nor unlock flag change.
    /// </summary>
    [Theory]
    [InlineData(1, 49999)]
    [InlineData(17, 400000000)]
    public void TooFewCoinsOrALevelBikeBuyNothing(int bike, int coins)
    {
        using (Game game = new Game(0, ("mopo", bike), ("coins", coins)))
        {
            game.Run("tap selectglobalmopo click");
            Assert.Equal(coins, Pref("coins"));
            Assert.Equal(0, Pref("unlocked" + bike));
        }
    }

    /// <summary>
    /// The numbers fit 0.02 degrees per pixel. A 200 px horizontal drag turns the pivot's yaw by 4,
    /// while the same kind of drag starting at y 900 leaves it unchanged. Two 520 px upward drags
    /// would give 20.8 but stop at 19. Each 500 px downward drag takes 10 off: 19, 9, then -21
    /// shown as 339. One more would reach -31 but stops at -29, shown as 331, so pitch is held
    /// between -29 and 19.
    /// </summary>
    [Fact]
    public void DragTurnsThePivotAndPinchZooms()
    {
        using (Game game = new Game(0))
        {
            game.Run("drag 100 100 300 110");
            Assert.Equal(4f, Obj("camerapivot").transform.localEulerAngles.y, 2);
            game.Run("drag 100 900 600 900");
            Assert.Equal(4f, Obj("camerapivot").transform.localEulerAngles.y, 2);
            game.Run("drag 100 0 110 520", "drag 100 0 110 520");
            Assert.Equal(19f, Obj("camerapivot").transform.localEulerAngles.x, 2);
            game.Run("drag 100 500 110 0");
            Assert.Equal(9f, Obj("camerapivot").transform.localEulerAngles.x, 2);
            game.Run("drag 100 500 110 0", "drag 100 500 110 0", "drag 100 500 110 0");
            Assert.Equal(339f, Obj("camerapivot").transform.localEulerAngles.x, 2);
            game.Run("drag 100 500 110 0");
            Assert.Equal(331f, Obj("camerapivot").transform.localEulerAngles.x, 2);
            // After the paint menu opens, a pinch sets the field of view to 81.4, moves the paint
            // menu to x 99990 and hides the camera's first child. The two extreme pinches that
            // follow show the field of view is held between 40 and 90.
            game.Run("tap openpaintmenu showopti", "pinch 300 200");
            Assert.Equal(81.4f, Get<Camera>("Main Camera").fieldOfView, 2);
            Assert.Equal(99990, At("paintmenu").x);
            Assert.False(Obj("Main Camera").transform.GetChild(0).gameObject.activeSelf);
            game.Run("pinch 100 900");
            Assert.Equal(40f, Get<Camera>("Main Camera").fieldOfView, 2);
            game.Run("pinch 900 100");
            Assert.Equal(90f, Get<Camera>("Main Camera").fieldOfView, 2);
        }
    }

    /// <summary>
    /// On bike 0 with 100 000 coins, exhaust 3, rim 2 and brake 1 switch on their child objects and
    /// turn off the default exhaust. Their combined price of 25 000 is shown on the save button.
    /// </summary>
    [Fact]
    public void PartsAreShownPricedAndBought()
    {
        using (Game game = new Game(0, ("coins", 100000)))
        {
            game.Run("tap openpartsmenu showopti", "tap exhaust3 select", "tap rim2 select", "tap brake1 select");
            Assert.True(Obj("putkenpaikka1").transform.GetChild(2).gameObject.activeSelf);
            Assert.False(Obj("putkenpaikka1").transform.GetChild(0).gameObject.activeSelf);
            Assert.True(Obj("WheelBack1").transform.GetChild(2).gameObject.activeSelf);
            Assert.True(Obj("WheelFront1").transform.GetChild(1).gameObject.activeSelf);
            Assert.Equal("25000", Get<saveparts>("savepartsbutton").transform.GetChild(1).GetComponent<Text>().text);
            // Saving takes 25 000 coins, leaving 75 000. It stores each choice and a paid flag
            // under keys prefixed with the bike number 0, then closes the parts menu.
            game.Run("tap savepartsbutton savepartsnow");
            Assert.Equal(75000, Pref("coins"));
            Assert.Equal("75 000", Text("coins"));
            Assert.Equal(new[] { 3, 2, 1 }, new[] { Pref("0exhaust"), Pref("0rim"), Pref("0brake") });
            Assert.Equal(new[] { 1, 1, 1 }, new[] { Pref("0exhaustpaid3"), Pref("0rimpaid2"), Pref("0brakepaid1") });
            Assert.Equal(Offscreen, At("partsmenu"));
            // Clearing brings back the default exhaust. "changeparts2" shows the saved rim again,
            // and "loadpartss", given 0.2 s, restores the whole saved set.
            game.Run("tap mopo33 stop", "tap savepartsbutton clear");
            Assert.True(Obj("putkenpaikka1").transform.GetChild(0).gameObject.activeSelf);
            game.Run("tap bikespawn changeparts2");
            Assert.True(Obj("WheelBack1").transform.GetChild(2).gameObject.activeSelf);
            Assert.False(Obj("WheelBack1").transform.GetChild(1).gameObject.activeSelf);
            game.Run("tap savepartsbutton clear");
            game.Run("tap savepartsbutton loadpartss", "wait 0.2");
            Assert.True(Obj("putkenpaikka1").transform.GetChild(2).gameObject.activeSelf);
            Assert.False(Obj("putkenpaikka1").transform.GetChild(0).gameObject.activeSelf);
            // Clearing after selecting the fifth parts leaves none of them active, including the
            // steering part brake 5 switches on.
            game.Run("tap exhaust5 select", "tap rim5 select", "tap brake5 select", "tap savepartsbutton clear");
            Assert.False(Obj("putkenpaikka1").transform.GetChild(4).gameObject.activeSelf);
            Assert.False(Obj("WheelBack1").transform.GetChild(5).gameObject.activeSelf);
            Assert.False(Obj("WheelFront1").transform.GetChild(4).gameObject.activeSelf);
            Assert.False(Obj("Steer1").transform.GetChild(4).gameObject.activeSelf);
        }
    }

    /// <summary>
    /// The same part costs more on a higher bike, e.g. exhaust 2 is 10 000 on bike 5 and 40 000 on
    /// bike 10, and rim 1 on bike 3 is free. The three price fields are summed, so whichever one
    /// holds the price is counted.
    /// </summary>
    [Theory]
    [InlineData(5, "exhaust2", 10000)]
    [InlineData(6, "rim3", 30000)]
    [InlineData(7, "brake4", 40000)]
    [InlineData(10, "exhaust2", 40000)]
    [InlineData(3, "rim1", 0)]
    public void PartPricesFollowTheBikeTier(int bike, string part, int price)
    {
        using (Game game = new Game(0, ("mopo", bike), ("unlocked" + bike, 1)))
        {
            game.Run("tap " + part + " select");
            saveparts shop = Get<saveparts>("savepartsbutton");
            Assert.Equal(price, shop.prize + shop.prize2 + shop.prize3);
        }
    }

    /// <summary>
    /// A "&lt;bike&gt;&lt;part&gt;paid&lt;n&gt;" flag makes that part free on that bike. For bike
    /// 0, rim 4 is priced 0 in the field rims use.
    /// </summary>
    [Fact]
    public void APaidPartCostsNothing()
    {
        using (Game game = new Game(0, ("0rimpaid4", 1)))
        {
            game.Run("tap rim4 select");
            Assert.Equal(0, Get<saveparts>("savepartsbutton").prize2);
        }
    }

    /// <summary>
    /// Exhaust 3 on bike 0 costs more than 14 999. A failed save opens the shop menu at zero, keeps
    /// the coins and writes no part choice.
    /// </summary>
    [Fact]
    public void TooFewCoinsOpenTheShopAndSaveNothing()
    {
        using (Game game = new Game(0, ("coins", 14999)))
        {
            game.Run("tap exhaust3 select", "tap savepartsbutton savepartsnow");
            Assert.Equal(Vector3.zero, At("shopmenu"));
            Assert.Equal(14999, Pref("coins"));
            Assert.False(PlayerPrefs.HasKey("0exhaust"));
        }
    }

    /// <summary>
    /// Paint presets put material rimcolor&lt;n&gt; on body, rim and chassis. Colours 5, 7 and 11
    /// cost 55 000 together, so saving leaves 45 000. Saving reloads scene 0, and after 0.1 s the
    /// rim again shows the saved colour.
    /// </summary>
    [Fact]
    public void PresetPaintIsPricedAndSaved()
    {
        using (Game game = new Game(0, ("coins", 100000)))
        {
            game.Run("tap openpaintmenu showopti", "tap paintbody5 select", "tap paintrim7 select", "tap paintchassis11 select");
            Assert.Equal("rimcolor5", Get<Renderer>("body").material.name);
            Assert.Equal("rimcolor7", Get<Renderer>("vanne").material.name);
            Assert.Equal("rimcolor11", Get<Renderer>("runko").material.name);
            Assert.Equal("55000", Obj("savepaintbutton").transform.GetChild(1).GetComponent<Text>().text);
            string output = game.Run("tap savepaintbutton savepainttomopo");
            Assert.Contains("scene 0 loaded", output);
            Assert.Equal(45000, Pref("coins"));
            Assert.Equal(new[] { 5, 7, 11 }, new[] { Pref("0bodycolor"), Pref("0rimcolor"), Pref("0chassiscolor") });
            game.Run("wait 0.1");
            Assert.Equal("rimcolor7", Get<Renderer>("vanne").material.name);
        }
    }

    /// <summary>
    /// On bike 6 each part has several material slots. The chosen body colour lands in the last
    /// slot of both body and Steer, and the chosen chassis colour in the last slot of crossirunko.
    /// </summary>
    [Fact]
    public void BikeSixTakesItsMaterialLayouts()
    {
        using (Game game = new Game(0, ("mopo", 6), ("unlocked6", 1)))
        {
            game.Run("tap paintbody3 select", "tap paintchassis9 select");
            Assert.Equal("reff defaultmusta rimcolor3", string.Join(" ", Get<Renderer>("body").materials.Select(m => m.name)));
            Assert.Equal("reff rimcolor3", string.Join(" ", Get<Renderer>("Steer").materials.Select(m => m.name)));
            Assert.Equal("rimcolor8 rimcolor9", string.Join(" ", Get<Renderer>("crossirunko").materials.Select(m => m.name)));
        }
    }

    /// <summary>
    /// The price rises with the colour number and with the bike tier. For example, colour 11 costs
    /// 60 000 on bike 7 and 100 000 on bike 12.
    /// </summary>
    [Theory]
    [InlineData(0, 6, 5000)]
    [InlineData(0, 10, 30000)]
    [InlineData(7, 9, 40000)]
    [InlineData(7, 11, 60000)]
    [InlineData(12, 7, 40000)]
    [InlineData(12, 11, 100000)]
    public void PaintPricesFollowTheColourAndTheBikeTier(int bike, int colour, int price)
    {
        using (Game game = new Game(0, ("mopo", bike), ("unlocked" + bike, 1)))
        {
            game.Run("tap paintbody" + colour + " select");
            Assert.Equal(price.ToString(), Obj("savepaintbutton").transform.GetChild(1).GetComponent<Text>().text);
        }
    }

    /// <summary>
    /// After 0.2 s of spinning, colour 12 stops the rotation flag and sets the model's yaw to 90,
    /// where it stays while time passes. "ok" starts the spin again.
    /// </summary>
    [Fact]
    public void ColourTwelveStopsTheSpinAndOkStartsIt()
    {
        using (Game game = new Game(0))
        {
            game.Run("wait 0.2", "tap paintbody12 select");
            Assert.Equal(0, Get<renderpyoritys>("mopo33").pyorii);
            Assert.Equal(90f, Obj("mopo33").transform.localEulerAngles.y, 2);
            game.Run("wait 0.2");
            Assert.Equal(90f, Obj("mopo33").transform.localEulerAngles.y, 2);
            game.Run("tap mopo33 ok", "wait 0.2");
            Assert.NotEqual(90f, Obj("mopo33").transform.localEulerAngles.y, 2);
        }
    }

    /// <summary>
    /// Body colour 1 costs more than 4 999, so the save neither reloads the scene nor writes colour
    /// or coins.
    /// </summary>
    [Fact]
    public void TooFewCoinsSaveNoPaint()
    {
        using (Game game = new Game(0, ("coins", 4999)))
        {
            string output = game.Run("tap openpaintmenu showopti", "tap paintbody1 select", "tap savepaintbutton savepainttomopo");
            Assert.DoesNotContain("scene 0 loaded", output);
            Assert.False(PlayerPrefs.HasKey("0bodycolor"));
            Assert.Equal(4999, Pref("coins"));
        }
    }

    /// <summary>
    /// Starting on bike 4 seeds the colours, setting "varit" to 1 and "44rim2color2" to 0.3.
    /// Choosing chassis highlights its button in cyan and greys the seat button.
    /// </summary>
    [Fact]
    public void SlidersTintThePartAndSaveColoursSavesAllFive()
    {
        using (Game game = new Game(0, ("mopo", 4)))
        {
            Assert.Equal(1, Pref("varit"));
            Assert.Equal(0.3f, PlayerPrefs.GetFloat("44rim2color2"));
            game.Run("tap openpaintmenu showopti", "tap savepaintbutton ischassis");
            Assert.Equal(Color.cyan.ToString(), Get<Image>("selectchassispaint").color.ToString());
            Assert.Equal(Color.grey.ToString(), Get<Image>("selectseatpaint").color.ToString());
            // Slider1c, 2c and 3c set red 0.2, blue 0.8 and green 0.5, so the chassis material
            // becomes Color(0.2, 0.5, 0.8).
            game.Run("slider Slider1c 0.2", "slider Slider2c 0.8", "slider Slider3c 0.5");
            Assert.Equal(new Color(0.2f, 0.5f, 0.8f).ToString(), Example.Scenes.Mat("chassiscolor").color.ToString());
            // Saving writes the slider floats in slider order, carries the seeded rim value over
            // to "4rim2color2", writes the seat keys, keeps bike 4 and closes the paint menu.
            game.Run("tap savepaintbutton savecolor");
            Assert.Equal(new[] { 0.2f, 0.8f, 0.5f }, new[] { "4chassiscolor1", "4chassiscolor2", "4chassiscolor3" }.Select(PlayerPrefs.GetFloat));
            Assert.Equal(0.3f, PlayerPrefs.GetFloat("4rim2color2"));
            Assert.True(PlayerPrefs.HasKey("4seatcolor1"));
            Assert.Equal(4, Pref("mopo"));
            Assert.Equal(9990, At("paintmenu").x);
        }
    }

    /// <summary>
    /// With "varit" already 1, seeding is skipped: the existing float is kept and no chassis key is
    /// created.
    /// </summary>
    [Fact]
    public void ColoursAreSeededOnlyOnce()
    {
        using (new Game(0, ("varit", 1), ("3bodycolor1", 0.05f)))
        {
            Assert.Equal(0.05f, PlayerPrefs.GetFloat("3bodycolor1"));
            Assert.False(PlayerPrefs.HasKey("3chassiscolor1"));
        }
    }

    /// <summary>
    /// Upgrades belong to the shown bike, here 15. Turbo level 3 of 10 costs 80 000, leaving 19 999
    /// after the purchase. The turbo2 model scales by 0.6 + 0.021 per level: 0.663 at 3 and 0.684
    /// at 4. The first brake level then costs more than 19 999, so it stays at 0 and the coins do
    /// not change.
    /// </summary>
    [Fact]
    public void UpgradesAreBoughtPerBikeAndGrowTheTurbo()
    {
        using (Game game = new Game(0, ("mopo", 15), ("unlocked15", 1), ("coins", 99999), ("mopo15turbo", 3)))
        {
            game.Run("tap openupgradesmenu showopti");
            Assert.Equal(15, Get<buyupgrade>("buymotor1global").bikenumber);
            Assert.Equal("3 / 10", Obj("buyturbo1global").transform.GetChild(0).GetComponent<Text>().text);
            Assert.Equal("80000", Obj("buyturbo1global").transform.GetChild(1).GetComponent<Text>().text);
            Assert.Equal(0.6f + 3 * 0.021f, Obj("turbo2").transform.localScale.x, 4);
            game.Run("tap buyturbo1global click");
            Assert.Equal(4, Pref("mopo15turbo"));
            Assert.Equal(19999, Pref("coins"));
            Assert.Equal(0.6f + 4 * 0.021f, Obj("turbo2").transform.localScale.x, 4);
            game.Run("tap buybrake1global click");
            Assert.Equal(0, Pref("mopo15brake"));
            Assert.Equal(19999, Pref("coins"));
        }
    }

    /// <summary>
    /// At level 10 the button reads "Max" and a tap charges nothing and adds no level.
    /// </summary>
    [Fact]
    public void LevelTenIsTheLast()
    {
        using (Game game = new Game(0, ("coins", 1000000), ("mopo0motor", 10)))
        {
            game.Run("tap openupgradesmenu showopti", "tap buymotor1global click");
            Assert.Equal("Max", Obj("buymotor1global").transform.GetChild(1).GetComponent<Text>().text);
            Assert.Equal(10, Pref("mopo0motor"));
            Assert.Equal(1000000, Pref("coins"));
        }
    }

    /// <summary>
    /// Each row taps "showopti" first, so the "hideoptions" rows check closing an open panel. Open
    /// panels sit at x 0, closed ones at 9990, except the daily ranking, which closes to 99990.
    /// </summary>
    [Theory]
    [InlineData("openpartsmenu", "partsmenu", "showopti", 0, 150)]
    [InlineData("openpartsmenu", "partsmenu", "hideoptions", 9990, 150)]
    [InlineData("openpaintmenu", "paintmenu", "hideoptions", 9990, 150)]
    [InlineData("openupgradesmenu", "upgradeskehys", "showopti", 0, 150)]
    [InlineData("openupgradesmenu", "upgradeskehys", "hideoptions", 9990, 150)]
    [InlineData("gotoplay", "levelwindow", "showopti", 0, 0)]
    [InlineData("showoptions15", "levelwindow", "hideoptions", 9990, 0)]
    [InlineData("showoptions5", "mystatswindow", "showopti", 0, 0)]
    [InlineData("showoptions5", "mystatswindow", "hideoptions", 9990, 0)]
    [InlineData("showoptions600", "dailyrankingmenu", "showopti", 0, 0)]
    [InlineData("showoptions6", "dailyrankingmenu", "hideoptions", 99990, 0)]
    [InlineData("showoptions7", "shopmenu", "showopti", 0, 0)]
    [InlineData("showoptions7", "shopmenu", "hideoptions", 9990, 0)]
    [InlineData("showoptions10", "levelmenu", "showopti", 0, 0)]
    public void MenuButtonsMoveTheirPanel(string button, string panel, string method, float x, float y)
    {
        using (Game game = new Game(0))
        {
            game.Run("tap " + button + " showopti", "tap " + button + " " + method);
            Assert.Equal(new Vector3(x, y, 0), At(panel));
        }
    }

    /// <summary>
    /// The stats window prints the drift records from their prefs. Each of the three ranking
    /// buttons creates rankinglist, and closing through showoptions6 removes it.
    /// </summary>
    [Fact]
    public void StatsRankingAndPopupButtons()
    {
        using (Game game = new Game(0, ("driftmeter", 120), ("driftmeter2", 5000)))
        {
            game.Run("tap showoptions5 showopti");
            Assert.Equal("Longest drift: 120 M.", Text("driftingrecord"));
            Assert.Equal("Best drift points: 5000 Points", Text("driftingrecord2"));
            foreach (string button in new[] { "showoptions6", "showoptions66", "showoptions666" })
            {
                game.Run("tap " + button + " showopti");
                Assert.NotNull(Obj("rankinglist"));
                game.Run("tap showoptions6 hideoptions");
                Assert.Null(Obj("rankinglist"));
            }
            // After this close no endlesswindow is found, while levelwindow still exists.
            game.Run("tap showoptions12 hideoptions");
            Assert.Null(Obj("endlesswindow"));
            Assert.NotNull(Obj("levelwindow"));
        }
    }

    /// <summary>
    /// Level buttons are numbered from 1, but their challenge number is one lower, so level 300
    /// starts challenge 299. Only levels 2 and 3 carry unlock flags here; tapping level 4 stays on
    /// scene 0. Records are keyed by 100 plus the level number, and starting level 3 saves maa 103,
    /// target time 35 and the current bike.
    /// </summary>
    [Fact]
    public void LevelsAreNumberedUnlockedAndStarted()
    {
        using (Game game = new Game(0, ("mopo", 0), ("maaunlocked2", 1), ("maaunlocked3", 1),
            ("101levelrecord", 24f), ("102levelrecord", 31f), ("103levelrecord", 37f)))
        {
            game.Run("tap showoptions10 showopti");
            Assert.Equal("300", Obj("level300").transform.GetChild(1).GetComponent<Text>().text);
            Assert.Equal(299, Get<startchallenge>("level300").challengenumber);
            Assert.Equal(new[] { "gold", "silver", "brown" }, new[] { "level1", "level2", "level3" }.Select(l => Obj(l).transform.GetChild(0).GetComponent<Image>().sprite.name));
            Assert.Equal(1, Get<startchallenge>("level4").islocked);
            game.Run("tap level4 click");
            Assert.Equal(0, Engine.LoadedScene);
            Assert.Contains("scene 1 loaded", game.Run("tap level3 click"));
            Assert.Equal(new[] { 103, 35, 0 }, new[] { Pref("maa"), Pref("targettime"), Pref("mopo") });
        }
    }

    /// <summary>
    /// For level 1, records under 25 get gold, 25 to under 27 silver and 27 or more brown, and a
    /// record of 0 gets no sprite. Level 3 above, with target 35 and record 37, is brown at the
    /// same margin of 2.
    /// </summary>
    [Theory]
    [InlineData(0f, null)]
    [InlineData(24.9f, "gold")]
    [InlineData(25f, "silver")]
    [InlineData(26.9f, "silver")]
    [InlineData(27f, "brown")]
    public void MedalsFollowTheMarginOverTheTargetTime(float record, string medal)
    {
        using (Game game = new Game(0, ("101levelrecord", record)))
        {
            game.Run("tap showoptions10 showopti");
            Sprite shown = Obj("level1").transform.GetChild(0).GetComponent<Image>().sprite;
            Assert.Equal(medal, shown == null ? null : shown.name);
        }
    }

    /// <summary>
    /// With 5 bowlings, 250 m of drift and 3000 exp, achievements 1, 2, 3, 5, 6 and 9 are white and
    /// the rest are not; achievement 4 is black. Closing the window removes the achievement
    /// objects.
    /// </summary>
    [Fact]
    public void AchievementsShowWhetherTheyAreReached()
    {
        using (Game game = new Game(0, ("bowlings", 5), ("driftmeter", 250), ("exp", 3000)))
        {
            game.Run("tap showoptions14 showopti");
            string[] reached = Enumerable.Range(1, 54).Where(n => Get<Image>("achi" + n).color.ToString() == Color.white.ToString()).Select(n => "achi" + n).ToArray();
            Assert.Equal(new[] { "achi1", "achi2", "achi3", "achi5", "achi6", "achi9" }, reached);
            Assert.Equal(Color.black.ToString(), Get<Image>("achi4").color.ToString());
            game.Run("tap showoptions14 hideoptions");
            Assert.Null(Obj("achi1"));
        }
    }

    /// <summary>
    /// The method is called directly, so the loading icon must exist before any frame runs. Scene 1
    /// loads after 0.02 s with the button's map number, 0 meaning the normal map. Only
    /// showoptions13 leaves a dailyevent object, and the bike stays 4.
    /// </summary>
    [Theory]
    [InlineData("showoptions9", 0, 0)]
    [InlineData("showoptions12", 999, 0)]
    [InlineData("showoptions32", 666, 0)]
    [InlineData("showoptions13", 0, 1)]
    public void RideButtonsShowTheLoadingIconAndLoadTheRide(string button, int map, int daily)
    {
        using (Game game = new Game(0, ("mopo", 4), ("unlocked4", 1)))
        {
            Get<showoptions2>(button).showopti();
            Assert.NotNull(Obj("loadingicon(Clone)"));
            Assert.Contains("scene 1 loaded", game.Run("wait 0.02"));
            Assert.Equal(new[] { map, daily, 4 }, new[] { Pref("maa"), Obj("dailyevent") == null ? 0 : 1, Pref("mopo") });
        }
    }

    /// <summary>
    /// Track 888 is already unlocked, so it reads "Select". Track 777 costs 10 000: tapping it
    /// spends all coins, sets its unlock flag and map, and loads scene 1. Restart returns to the
    /// garage, where 888 then opens directly and 777 also reads "Select".
    /// </summary>
    [Fact]
    public void TracksAreBoughtOnceThenOpened()
    {
        using (Game game = new Game(0, ("coins", 10000), ("unlockedmaa888", 1)))
        {
            Assert.Equal("Select", Obj("track888").transform.GetChild(0).GetComponent<Text>().text);
            Assert.Contains("scene 1 loaded", game.Run("tap track777 click"));
            Assert.Equal(new[] { 0, 1, 777 }, new[] { Pref("coins"), Pref("unlockedmaa777"), Pref("maa") });
            game.Restart(0);
            Assert.Contains("scene 1 loaded", game.Run("tap track888 click"));
            Assert.Equal(888, Pref("maa"));
            game.Restart(0);
            Assert.Equal("Select", Obj("track777").transform.GetChild(0).GetComponent<Text>().text);
        }
    }

    /// <summary>
    /// 9 999 is one coin short, so no scene loads and neither coins nor unlock flag change.
    /// </summary>
    [Fact]
    public void TooFewCoinsOpenNoTrack()
    {
        using (Game game = new Game(0, ("coins", 9999)))
        {
            Assert.DoesNotContain("scene 1 loaded", game.Run("tap track777 click"));
            Assert.Equal(new[] { 9999, 0 }, new[] { Pref("coins"), Pref("unlockedmaa777") });
        }
    }

    /// <summary>
    /// Without an approval the store initializes and then fails every consumable. The subscription
    /// is not found and restore is not supported, so no coins or premium flag are granted.
    /// </summary>
    [Fact]
    public void TheStoreAnswersUnpaid()
    {
        using (Game game = new Game(0, ("coins", 100)))
        {
            Assert.Contains("OnInitialized: PASS", game.Output);
            foreach (string buy in new[] { "BuyConsumable", "BuyConsumable2", "BuyConsumable3", "BuyConsumable4" })
                Assert.Contains("OnPurchaseFailed", game.Run("tap Purchaser " + buy));
            Assert.Contains("not found or is not available", game.Run("tap Purchaser BuySubscription"));
            Assert.Equal(100, Pref("coins"));
            Assert.Equal(0, Pref("ispremium"));
            Assert.Contains("Not supported on this platform", game.Run("tap Purchaser RestorePurchases"));
        }
    }

    /// <summary>
    /// Each approval covers the next purchase only. Packs add 500 000, 5 000 000, 50 000 000 or 200
    /// 000 000 coins to the 1000 start; the largest also gives 50 000 exp. The "offer" prefs turn
    /// packs 1 and 2 into the largest. A purchase sets "ispremium" and its own flag and moves its
    /// button's world position off screen, also after a restart.
    /// </summary>
    [Theory]
    [InlineData("BuyConsumable", "none", 500000, "osto1", "buybutton1", 0)]
    [InlineData("BuyConsumable", "offer2", 200000000, "osto4", "buybutton4", 50000)]
    [InlineData("BuyConsumable2", "none", 5000000, "osto2", "buybutton2", 0)]
    [InlineData("BuyConsumable2", "offer1", 200000000, "osto4", "buybutton4", 50000)]
    [InlineData("BuyConsumable3", "none", 50000000, "osto3", "buybutton3", 0)]
    [InlineData("BuyConsumable4", "none", 200000000, "osto4", "buybutton4", 50000)]
    public void AnApprovedPurchaseGrantsItsPack(string buy, string offer, int coins, string bought, string button, int exp)
    {
        using (Game game = new Game(0, ("coins", 1000), (offer, 1)))
        {
            UnityEngine.Purchasing.UnityPurchasing.TestApprovesNextPurchase();
            game.Run("tap Purchaser " + buy);
            Assert.Equal(coins + 1000, Pref("coins"));
            Assert.Equal(new[] { 1, 1 }, new[] { Pref("ispremium"), Pref(bought) });
            Assert.Equal(exp, Pref("exp"));
            Assert.Equal(9990, Obj(button).transform.position.x);
            game.Restart(0);
            Assert.Equal(9990, Obj(button).transform.position.x);
        }
    }

    /// <summary>
    /// The prompt appears only when total wheelies exceed 50 000 and "israted" is 0, so 50 000
    /// exactly shows nothing. Showing it already sets "israted" to 1, and tapping its link opens
    /// the store page and removes the prompt.
    /// </summary>
    [Theory]
    [InlineData(50001f, 0, true)]
    [InlineData(50000f, 0, false)]
    [InlineData(60000f, 1, false)]
    public void TheRatePromptShowsOnce(float wheelies, int rated, bool shown)
    {
        using (Game game = new Game(0, ("totalwheelies", wheelies), ("israted", rated)))
        {
            Assert.Equal(shown, Obj("rate") != null);
            if (!shown) return;
            Assert.Equal(Vector3.zero, At("rate"));
            Assert.Equal(1, Pref("israted"));
            Assert.Contains("OpenURL: http://play.google.com/store/apps/details?id=com.example.stuntgame", game.Run("tap rate openmylink"));
            Assert.Null(Obj("rate"));
        }
    }

    /// <summary>
    /// The tap logs an "avaatriplan" event with an empty value and removes the button.
    /// </summary>
    [Fact]
    public void TheRewardButtonSendsItsEventAndGoes()
    {
        using (Game game = new Game(0))
        {
            Assert.Contains("analytics avaatriplan {avaatriplan=}", game.Run("tap rewardd click"));
            Assert.Null(Obj("rewardd"));
        }
    }

    /// <summary>
    /// Each event reads its values from prefs at tap time, e.g. "bikesiin" carries coins 500 and
    /// bike 3.
    /// </summary>
    [Fact]
    public void EventsCarryTheSavedValues()
    {
        using (Game game = new Game(0, ("coins", 500), ("mopo", 3), ("maa", 666), ("howmanyday", 4)))
        {
            Assert.Contains("analytics bikesiin {coinssei=500, bike=3}", game.Run("tap eventtracker bikesiin"));
            Assert.Contains("analytics tracks {track=666}", game.Run("tap eventtracker tracks"));
            Assert.Contains("analytics doublecoins {coins=500}", game.Run("tap eventtracker doublecoins"));
            Assert.Contains("analytics playday {dayis=4}", game.Run("tap eventtracker playday"));
            Assert.Contains("analytics ostaapartsin {ostaapartsin=}", game.Run("tap eventtracker ostaapartsin"));
        }
    }

    /// <summary>
    /// Erasing from the garage or from scene 1 removes the saved coins. The next garage start shows
    /// the helper again and reseeds shadow 2, "newplayergarages" 1 and "varit" 1.
    /// </summary>
    [Theory]
    [InlineData(0, "renderplace", "deletee")]
    [InlineData(1, "restart", "removeall")]
    public void ErasingProgressMakesTheNextStartAFirstLaunch(int scene, string button, string method)
    {
        using (Game game = new Game(scene, ("coins", 5000), ("newplayergarages", 1), ("varit", 1), ("shadow", 3)))
        {
            game.Run("tap " + button + " " + method);
            Assert.False(PlayerPrefs.HasKey("coins"));
            game.Restart(0);
            Assert.NotNull(Obj("newplayerhelpergarage(Clone)"));
            Assert.Equal(new[] { 2, 1, 1 }, new[] { Pref("shadow"), Pref("newplayergarages"), Pref("varit") });
        }
    }

    /// <summary>
    /// After 0.5 s the fan reads 26 degrees on z, i.e. 52 degrees per second, and the tyre has
    /// turned. Each prop group has exactly one child active, and every "checknow" picks again while
    /// keeping exactly one.
    /// </summary>
    [Fact]
    public void SpinnersTurnAndPropsShowOneAtRandom()
    {
        using (Game game = new Game(0))
        {
            game.Run("wait 0.5");
            Assert.Equal(26f, Obj("fan").transform.localEulerAngles.z, 2);
            Assert.NotEqual(Vector3.zero, Obj("tyre0").transform.localEulerAngles);
            foreach (var (props, count) in new[] { ("cars", 3), ("props", 6), ("showbikes", 2) })
                Assert.Single(Enumerable.Range(0, count), i => Obj(props).transform.GetChild(i).gameObject.activeSelf);
            for (int n = 0; n < 5; n++)
            {
                game.Run("tap cars checknow", "tap props checknow");
                Assert.Single(Enumerable.Range(0, 3), i => Obj("cars").transform.GetChild(i).gameObject.activeSelf);
                Assert.Single(Enumerable.Range(0, 6), i => Obj("props").transform.GetChild(i).gameObject.activeSelf);
            }
        }
    }
}
