using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>The garage's jobs (scene 0), played through the example host.</summary>
public class GarageTests
{
    static readonly Vector3 Offscreen = new Vector3(9990, 150, 0);

    [Fact]
    public void G1_GarageOpensOnFirstLaunch()
    {
        using (Game game = new Game(0, ("coins", 1234567), ("exp", 350), ("ismuted", 1)))
        {
            Assert.Equal(0f, AudioListener.volume);
            Assert.NotNull(Obj("newplayerhelpergarage(Clone)"));
            Assert.Equal(2, Pref("shadow"));
            game.Run("wait 1");
            Assert.Equal("1 234 567", Text("coins"));
            Assert.Equal("3 Lvl", Text("exp"));
            Assert.Equal("Exp: 350 / 500", Text("exp record"));
            Assert.Equal("badge3", Get<Image>("badgelogo").sprite.name);
            Assert.Equal(1, Pref("unlocked17"));
        }
    }

    [Fact]
    public void G1_LaterLaunchShowsNoHelperAndKeepsTheShadowSetting()
    {
        using (new Game(0, ("newplayergarages", 1), ("shadow", 3)))
        {
            Assert.Null(Obj("newplayerhelpergarage(Clone)"));
            Assert.Equal(3, Pref("shadow"));
            Assert.Equal(1f, AudioListener.volume);
        }
    }

    [Theory]
    [InlineData(0, "0")]
    [InlineData(999, "999")]
    [InlineData(1234, "1 234")]
    [InlineData(12345, "12 345")]
    [InlineData(123456, "123 456")]
    [InlineData(10000000, "10000000")]
    public void G1_CoinsAreGroupedInThreesUpToTenMillion(int coins, string shown)
    {
        using (Game game = new Game(0, ("coins", coins)))
        {
            game.Run("wait 1");
            Assert.Equal(shown, Text("coins"));
        }
    }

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
    public void G1_ExpBandsShowTheLevelAndUnlockTheirBikes(int exp, string level, string record, string badge, string unlocked)
    {
        using (Game game = new Game(0, ("exp", exp)))
        {
            game.Run("wait 1");
            Assert.Equal(level, Text("exp"));
            Assert.Equal(record, Text("exp record"));
            Assert.Equal(badge, Get<Image>("badgelogo").sprite.name);
            string saved = string.Join(" ", new[] { 17, 24, 25, 26 }.Where(bike => Pref("unlocked" + bike) == 1));
            Assert.Equal(unlocked, saved);
            Assert.Equal(exp >= 1000, At("partslocker").x == 9990);
        }
    }

    [Fact]
    public void G2_BrowsingWrapsAndShowsTheBike()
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
            Assert.Equal(new Color(0.25f, 0.75f, 0.5f).ToString(), Example.Scenes.Mat("bodycolor").color.ToString());
            Assert.Single(GameObject.FindGameObjectsWithTag("rendermopo"));
            game.Run("tap renderplace nextmopo");
            Assert.Equal(0, Get<rendercamera>("renderplace").mopo);
            Assert.Equal("Scooter 50cc", Text("globalname"));
            Assert.True(Get<Button>("openpaintmenu").interactable);
            Assert.Equal(9990, At("selectglobalmopo").x);
        }
    }

    [Theory]
    [InlineData(30, "Unlock", "1 500 000")]
    [InlineData(2, "Unlock", "100 000")]
    [InlineData(1, "Unlock", "50 000")]
    [InlineData(17, "Lvl 3\nRequired", "")]
    [InlineData(24, "Lvl 6\nRequired", "")]
    [InlineData(25, "Lvl 9\nRequired", "")]
    [InlineData(26, "Lvl 10\nRequired", "")]
    public void G2_LockedBikesShowTheirPriceOrTheLevelTheyNeed(int bike, string caption, string price)
    {
        using (new Game(0, ("mopo", bike)))
        {
            Assert.Equal(caption, Text("selectglobalmopotext"));
            Assert.Equal(price, Text("selectglobalprize"));
        }
    }

    [Fact]
    public void G3_EnoughCoinsUnlockTheBike()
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

    [Theory]
    [InlineData(1, 49999)]
    [InlineData(17, 400000000)]
    public void G3_TooFewCoinsOrALevelBikeBuyNothing(int bike, int coins)
    {
        using (Game game = new Game(0, ("mopo", bike), ("coins", coins)))
        {
            game.Run("tap selectglobalmopo click");
            Assert.Equal(coins, Pref("coins"));
            Assert.Equal(0, Pref("unlocked" + bike));
        }
    }

    [Fact]
    public void G4_DragTurnsThePivotAndPinchZooms()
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
}
