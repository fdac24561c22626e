/*
 * Drives scene 1 of the game through the Game host and checks what each ride script does to the
 * scene, the saved values and the sound and ad log. Each test opens a Game with scene 1 and a list
 * of saved key/value pairs, and disposes it at the end of its using block. Inside, it sends "tap",
 * "wait", "move" or "tilt" commands through Run and reads the result back through the statically
 * imported Obj, At, Get, Pref, Text and Engine helpers. Tests that need a fresh scene call Restart
 * or open a second Game after the first is disposed.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>What the ride does (scene 1), played through the example host.</summary>
public class RideTests
{
    /// <summary>
    /// Returns the child at index under the object found by name, so the tests can check which
    /// numbered part slots a script turned on.
    /// </summary>
    static Transform Child(string name, int index) { return Obj(name).transform.GetChild(index); }

    /// <summary>
    /// The saved "maa" value picks which city prefabs are built and whether skybox2 is set. The
    /// built names are joined in scene order, so an unknown value such as 101 must give an empty
    /// string rather than a default map.
    /// </summary>
    [Theory]
    [InlineData(0, "CityPrefabWithColliders2(Clone) CityPrefabWithColliders2c(Clone)", null)]
    [InlineData(999, "CityPrefabWithColliders2(Clone) CityPrefabWithColliders2b", null)]
    [InlineData(666, "CityPrefabWithColliders2d(Clone)", "skybox2")]
    [InlineData(777, "CityPrefabWithColliders2e(Clone)", null)]
    [InlineData(888, "CityPrefabWithColliders2f(Clone)", "skybox2")]
    [InlineData(101, "", null)]
    public void TheMapFollowsTheSavedTrack(int map, string maps, string skybox)
    {
        using (new Game(1, ("maa", map)))
        {
            string built = string.Join(" ", Engine.SceneObjects(true).Where(go => go.name.StartsWith("CityPrefab")).Select(go => go.name));
            Assert.Equal(maps, built);
            Assert.Equal(skybox, RenderSettings.skybox == null ? null : RenderSettings.skybox.name);
            // Only map 777 also moves its prefab, checked to three decimals at a height of 3.9.
            if (map == 777) Assert.Equal(3.9f, At("CityPrefabWithColliders2e(Clone)").y, 3);
        }
    }

    [Fact]
    public void TheSavedBikeSpawnsWithItsPartsAndColours()
    {
        // Parts are saved under keys prefixed with the bike number, so bike 4 reads "4exhaust",
        // "4rim" and so on. Keys for other bikes are not read.
        using (Game game = new Game(1, ("mopo", 4), ("4exhaust", 4), ("4rim", 2), ("4brake", 3), ("shadow", 1), ("4bodycolor1", 0.5f), ("4bodycolor2", 0.25f)))
        {
            Assert.Single(Engine.SceneObjects(true), go => go.name == "mopo");
            Assert.Equal(new Vector3(0, 0.5f, 0), At("mopo"));
            Assert.Equal(90f, Obj("mopo").transform.localEulerAngles.y, 2);
            Assert.Equal("mittarihidas", Get<Image>("Tachometer").sprite.name);
            Assert.Equal(1, Get<BikeCamera>("Main Camera").ready);
            // Exhaust 4 lights slot index 3 only, one below the saved value, and all other exhaust
            // slots stay off.
            Assert.Equal(new[] { 3 }, Enumerable.Range(0, 5).Where(i => Child("putkenpaikka", i).gameObject.activeSelf));
            Assert.Equal(new[] { 0, 2 }, Enumerable.Range(0, 6).Where(i => Child("WheelBack", i).gameObject.activeSelf));
            Assert.Equal(new[] { 1, 7 }, Enumerable.Range(0, 8).Where(i => Child("WheelFront", i).gameObject.activeSelf));
            // With graphics level 1 the back rim uses the "hienovanne" mesh.
            Assert.Equal("hienovanne", Child("WheelBack", 3).GetChild(0).GetComponent<MeshFilter>().mesh.name);
            Assert.Equal(0.02f, Child("WheelFront", 4).GetChild(0).localScale.x, 4);
            // Colours are compared as strings, so float noise below their printed precision does
            // not fail the test. The saved 0.5 and 0.25 become the red and blue channels, with
            // green left at 0.
            Assert.Equal(new Color(0.5f, 0, 0.25f).ToString(), Example.Scenes.Mat("bodycolor").color.ToString());
            Assert.Equal(0.25f, Get<bikespawn>("bikespawn").storedbody2);
        }
    }

    /// <summary>
    /// Bike 3 keeps "vanne" even on graphics 1, while bike 4 gets "hienovanne" on level 3. The
    /// second block shows that level 2 falls back to "vanne" for a bike that would otherwise
    /// qualify.
    /// </summary>
    [Theory]
    [InlineData(3, 1)]
    [InlineData(4, 3)]
    public void FineRimMeshesOnlyOnGraphicsOneAndThreeAndNotOnListedBikes(int bike, int graphics)
    {
        using (new Game(1, ("mopo", bike), ("shadow", graphics)))
            Assert.Equal(bike == 3 ? "vanne" : "hienovanne", Child("WheelBack", 1).GetChild(0).GetComponent<MeshFilter>().mesh.name);
        using (new Game(1, ("mopo", 4), ("shadow", 2)))
            Assert.Equal("vanne", Child("WheelBack", 1).GetChild(0).GetComponent<MeshFilter>().mesh.name);
    }

    [Fact]
    public void ADailyEventClearsTheStandersAndPlacesTheEvent()
    {
        // A pending daily event removes every "seisoja" object and moves the event to (307, 0,
        // 82). It also sets the saved flag back to 0 so the event is used once, and marks the
        // spawner with ollaankodailys = 1.
        using (new Game(1, ("dailyevent", 1)))
        {
            Assert.Empty(GameObject.FindGameObjectsWithTag("seisoja"));
            Assert.Equal(new Vector3(307, 0, 82), At("dailyevent"));
            Assert.Equal(0, Pref("dailyevent"));
            Assert.Equal(1, Get<bikespawn>("bikespawn").ollaankodailys);
        }
        // Without the event the same scene keeps its two standers, which shows the emptiness above
        // comes from the event.
        using (new Game(1))
            Assert.Equal(2, GameObject.FindGameObjectsWithTag("seisoja").Length);
    }

    [Fact]
    public void GearButtonsShiftWithinTheBikesGears()
    {
        // Two gear-up taps reach gear 3 and two more stop at 4, so 4 is the top gear for bike 5.
        // Four taps down from 4 land on 1, not 0, so gear 1 is the floor.
        using (Game game = new Game(1, ("expertmode", 1), ("mopo", 5)))
        {
            game.Run("tap gearup changegear", "tap gearup changegear");
            Assert.Equal(3, Get<BikeControl>("mopo").currentgear);
            game.Run("tap gearup changegear", "tap gearup changegear");
            Assert.Equal(4, Get<BikeControl>("mopo").currentgear);
            game.Run("tap geardown changegear", "tap geardown changegear", "tap geardown changegear", "tap geardown changegear");
            Assert.Equal(1, Get<BikeControl>("mopo").currentgear);
        }
    }

    [Theory]
    [InlineData(0, 5)]
    [InlineData(1, 0)]
    [InlineData(1, 23)]
    public void WithoutExpertModeOrOnBikesWithoutGearsTheGearButtonGoes(int expert, int bike)
    {
        // The gear button is removed when expert mode is off (bike 5) or when the bike has no
        // gears (bikes 0 and 23), while the Toggle still reflects the saved expert flag.
        using (Game game = new Game(1, ("expertmode", expert), ("mopo", bike)))
        {
            Assert.Null(Obj("gearbutton"));
            Assert.Equal(expert == 1, Get<Toggle>("Toggle").isOn);
        }
    }

    [Fact]
    public void PauseFreezesTheRideAndResumeRestoresIt()
    {
        // Pausing sets time scale to 0, brings the menu to the origin, freezes and disables the
        // bike, and mutes sound1, sound4 and policecar.
        using (Game game = new Game(1))
        {
            Get<BikeControl>("mopo").Wheelie = 12f;
            game.Run("tap showoptions11 showopti");
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(Vector3.zero, At("gamemenu"));
            Assert.True(Get<Rigidbody>("mopo").isKinematic);
            Assert.False(Get<BikeControl>("mopo").enabled);
            Assert.Equal(0, Get<BikeControl>("mopo").ready);
            Assert.False(Child("mopo", 0).gameObject.activeSelf);
            Assert.Equal(new[] { 0f, 0f, 0f }, new[] { "sound1", "sound4", "policecar" }.Select(s => Get<AudioSource>(s).volume));
            // Wheelie is zeroed while paused. Reading 12 after resume therefore proves the resume
            // puts back a value stored at pause time instead of keeping the live one.
            Get<BikeControl>("mopo").Wheelie = 0f;
            game.Run("tap showoptions11 hideoptions");
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal(9990, At("gamemenu").x);
            Assert.False(Get<Rigidbody>("mopo").isKinematic);
            Assert.True(Get<BikeControl>("mopo").enabled);
            Assert.Equal(12f, Get<BikeControl>("mopo").Wheelie);
            // On resume sound4 comes back at 0.2 rather than 1 and is flagged ready again. The
            // policecar volume is not checked after resume.
            Assert.Equal(new[] { 1f, 0.2f }, new[] { "sound1", "sound4" }.Select(s => Get<AudioSource>(s).volume));
            Assert.Equal(1, Get<turbosound>("sound4").ready);
        }
    }

    [Fact]
    public void AChangedSettingKeepsTheRidePaused()
    {
        // Once ischangedd is set during the pause, hideoptions leaves time stopped and the menu on
        // screen.
        using (Game game = new Game(1))
        {
            game.Run("tap showoptions11 showopti");
            Get<showoptions2>("showoptions11").ischangedd = 1;
            game.Run("tap showoptions11 hideoptions");
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(Vector3.zero, At("gamemenu"));
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(0)]
    public void RestartSpawnsANewBikeAndRebindsEverything(int premium)
    {
        // Restart destroys the old bike and spawns a new one, and only a non-premium player gets
        // the ad log line. Slot 2 is switched off first to show the new spawn reapplies the saved
        // "2exhaust" value.
        using (Game game = new Game(1, ("ispremium", premium), ("mopo", 2), ("2exhaust", 3)))
        {
            GameObject old = Obj("mopo");
            Child("putkenpaikka", 2).gameObject.SetActive(false);
            string output = game.Run("tap restart restart2");
            Assert.Equal(premium == 0, output.Contains("ads: no ad network here"));
            Assert.True(old == null);
            GameObject bike = Obj("mopo");
            Assert.NotNull(bike);
            // Right after the restart the camera is not ready and two skid marks remain. After 1.1
            // seconds the camera and sound4 point at the new bike and the skid marks are cleared.
            Assert.Equal(0, Get<BikeCamera>("Main Camera").ready);
            Assert.Equal(2, Obj("Skidmarks").transform.childCount);
            game.Run("wait 1.1");
            Assert.Equal(1, Get<BikeCamera>("Main Camera").ready);
            Assert.Same(bike.transform, Get<BikeCamera>("Main Camera").target);
            Assert.Same(bike, Get<turbosound>("sound4").mopo);
            Assert.Equal(0, Obj("Skidmarks").transform.childCount);
            Assert.True(Child("putkenpaikka", 2).gameObject.activeSelf);
        }
    }

    [Fact]
    public void ANewPlayerGoesToTheGarageWithBikeZero()
    {
        // A new player restarting is sent to scene 0 instead, and the saved bike is reset from 7
        // to 0.
        using (Game game = new Game(1, ("mopo", 7)))
        {
            Get<restart>("restart").isnewplayer = 1;
            Assert.Contains("scene 0 loaded", game.Run("tap restart restart2"));
            Assert.Equal(0, Pref("mopo"));
        }
    }

    [Fact]
    public void TheFuelCountIsSavedAndRefilled()
    {
        // Fuel starts at 5 and minusone saves 4. Two plusone taps save 6. fill5 then brings the
        // live count to 10, not 6 + 5, and moves the gas button to (-300, 200) and the refill
        // window off screen at (9999, -20).
        using (Game game = new Game(1, ("howmany", 5)))
        {
            game.Run("tap restart minusone");
            Assert.Equal(4, Pref("howmany"));
            game.Run("tap restart plusone", "tap restart plusone");
            Assert.Equal(6, Pref("howmany"));
            game.Run("tap restart fill5");
            Assert.Equal(10, Get<restart>("restart").howmany);
            Assert.Equal(new Vector3(-300, 200, 0), At("gasbutton"));
            Assert.Equal(new Vector3(9999, -20, 0), At("refillwindow"));
            // After isold, fill5 and one minusone, the saved count is expected to be 4.
            game.Run("tap restart isold", "tap restart fill5", "tap restart minusone");
            Assert.Equal(4, Pref("howmany"));
        }
    }

    [Fact]
    public void PremiumKeepsItsFuel()
    {
        // For a premium player minusone leaves the saved fuel at 5.
        using (Game game = new Game(1, ("howmany", 5), ("ispremium", 1)))
        {
            game.Run("tap restart minusone");
            Assert.Equal(5, Pref("howmany"));
        }
    }

    [Theory]
    [InlineData(1, 0, false)]
    [InlineData(0, 0, true)]
    [InlineData(0, 1, false)]
    public void BackToTheGarage(int premium, int newPlayer, bool video)
    {
        // Going to the garage always loads scene 0. The ad line appears only for a non-premium
        // player who is not new, and a new player's saved bike is reset to 0 instead of staying 6.
        using (Game game = new Game(1, ("ispremium", premium), ("mopo", 6)))
        {
            Get<gamemenu>("gamemenu").isnewplayer = newPlayer;
            string output = game.Run("tap gamemenu togaragee");
            Assert.Contains("scene 0 loaded", output);
            Assert.Equal(video, output.Contains("ads: no ad network here"));
            Assert.Equal(newPlayer == 1 ? 0 : 6, Pref("mopo"));
        }
    }

    [Theory]
    [InlineData("changecontrols", "buttons")]
    [InlineData("changegears", "gears")]
    public void ControlAndGearTogglesFlipTheirSettingAndReload(string method, string key)
    {
        // Each tap reloads scene 1 and flips the saved flag, so three taps read 1, 0, 1 from a
        // start of 0.
        using (Game game = new Game(1))
        {
            Assert.Contains("scene 1 loaded", game.Run("tap gamemenu " + method));
            Assert.Equal(1, Pref(key));
            game.Run("tap gamemenu " + method);
            Assert.Equal(0, Pref(key));
            game.Run("tap gamemenu " + method);
            Assert.Equal(1, Pref(key));
        }
    }

    [Fact]
    public void GraphicsStepThroughTheLevels()
    {
        // Starting from level 0, each tap moves to the next level in the order High, Low, Ultra,
        // Medium. Four taps wrap the saved value back to 0.
        using (Game game = new Game(1, ("shadow", 0)))
        {
            var steps = new[] { ("High", 250f, LightShadows.None, CollisionDetectionMode.ContinuousDynamic, false),
                ("Low", 100f, LightShadows.None, CollisionDetectionMode.Discrete, false),
                ("Ultra", 300f, LightShadows.Soft, CollisionDetectionMode.ContinuousDynamic, true),
                ("Medium", 150f, LightShadows.None, CollisionDetectionMode.Discrete, false) };
            foreach (var (level, far, shadows, collision, sunshafts) in steps)
            {
                game.Run("tap settings change");
                Assert.Equal("Graphics:\n" + level, Text("graphicstext"));
                // The waits give the settings a second to reach the camera, light, bike and sun
                // shafts before they are read. Ultra is the only step with soft shadows and sun
                // shafts on.
                game.Run("wait 1");
                Assert.Equal(far, Get<Camera>("Main Camera").farClipPlane);
                Assert.Equal(shadows, Get<Light>("Directional Light").shadows);
                Assert.Equal(collision, Get<Rigidbody>("mopo").collisionDetectionMode);
                Assert.Equal(sunshafts, Child("Directional Light", 0).gameObject.activeSelf);
            }
            Assert.Equal(0, Pref("shadow"));
        }
    }

    [Fact]
    public void TheSpeedUnitSwitchesTheCamerasReadout()
    {
        using (Game game = new Game(1))
        {
            // Moving the bike 10 units in 1 second gives 10 × 3.6 = 36 km/h, and 36 / 1.609 ≈
            // 22.4, shown as 22 Mph.
            game.Run("move mopo 10 0.5 0 1");
            Assert.Equal("36 Km/h", Text("speedometer"));
            game.Run("tap settings changespeed");
            Assert.Equal("22 Mph", Text("speedometer"));
            Assert.Equal("Speed unit:\nMph", Text("speedtext"));
            // The unit survives a restart, and the camera's ismails flag is set from it. The fresh
            // bike is still, so switching back reads 0 Km/h.
            game.Restart(1);
            Assert.Equal("Speed unit:\nMph", Text("speedtext"));
            Assert.Equal(1, Get<BikeCamera>("Main Camera").ismails);
            game.Run("tap settings changespeed");
            Assert.Equal("0 Km/h", Text("speedometer"));
        }
    }

    [Theory]
    [InlineData(0, 200)]
    [InlineData(1, 1000)]
    public void HittingAPedestrianPaysBowlingCoins(int daily, int reward)
    {
        // Reward is 200 coins, or 1000 during a daily event. The bowling count goes from 2 to 3 in
        // the save, and the reward is also added to the ride's roundcoins.
        using (Game game = new Game(1, ("coins", 50), ("bowlings", 2), ("dailyevent", daily)))
        {
            // The walker near the start is ready and animated after 1.1 seconds.
            game.Run("wait 1.1");
            Assert.Equal(1, Get<kavelija>("kavelija").ready);
            Assert.True(Get<Animation>("kavelija").enabled);
            Vector3 walker = Obj("kavelija").transform.position;
            // The bike is placed 1.62 units short of the walker, then moved 0.04 units closer over
            // 0.02 seconds, which triggers the hit.
            string output = game.Run("move mopo " + walker.x + " " + walker.y + " " + (walker.z - 1.62f),
                "move mopo " + walker.x + " " + walker.y + " " + (walker.z - 1.58f) + " 0.02");
            Assert.Contains("sound sound1: record", output);
            Assert.Null(Obj("kavelija"));
            Assert.Equal(new[] { 50 + reward, 3 }, new[] { Pref("coins"), Pref("bowlings") });
            Assert.Equal(reward, Get<BikeControl>("mopo").roundcoins);
            // The ragdoll's hips start at -3.6 y velocity without gravity, and gravity is on for
            // hips and feet 0.2 seconds later. The ragdoll still exists about 3.82 seconds after
            // the hit and is gone by about 4.22.
            game.Run("wait 0.02");
            Rigidbody hips = Get<Rigidbody>("hips");
            Assert.Equal(-3.6f, hips.velocity.y, 2);
            Assert.False(hips.useGravity);
            game.Run("wait 0.2");
            Assert.True(hips.useGravity);
            Assert.True(Get<Rigidbody>("leftfoot").useGravity);
            game.Run("wait 3.6");
            Assert.NotNull(Obj("ragdoll(Clone)"));
            game.Run("wait 0.4");
            Assert.Null(Obj("ragdoll(Clone)"));
        }
    }

    [Fact]
    public void AFarPedestrianStopsAndIsNotHit()
    {
        using (Game game = new Game(1))
        {
            // With the bike 500 units away in both x and z, the walker is not ready and stops
            // animating, and no bowling is counted.
            game.Run("move mopo 500 0 500", "wait 1.1");
            Assert.Equal(0, Get<kavelija>("kavelija").ready);
            Assert.False(Get<Animation>("kavelija").enabled);
            Assert.Equal(0, Pref("bowlings"));
        }
    }

    [Fact]
    public void ThePigEffectSpawnsOnce()
    {
        using (Game game = new Game(1))
        {
            // Tapping hitnow twice still leaves a single "pigs" object, placed exactly at
            // pigplace.
            game.Run("tap pigfarm hitnow", "tap pigfarm hitnow");
            Assert.Single(Engine.SceneObjects(true), go => go.name == "pigs");
            Assert.Equal(At("pigplace"), At("pigs"));
        }
    }

    [Fact]
    public void PopupsShowTheirTextAndGoAway()
    {
        using (Game game = new Game(1))
        {
            // Three flips show as "600+" coins, 200 per flip. The coin float 12.6 is rounded to
            // "+13" and the lap time 41.2 to "41 S.".
            bikespawn spawn = Get<bikespawn>("bikespawn");
            spawn.flips = 3;
            spawn.coins = 12.6f;
            spawn.laptime = 41.2f;
            game.Run("tap bikespawn spawncoinsvoltti2");
            // Each spawn adds another "coinpopup(Clone)", so the newest is found with Last in
            // scene order.
            Text flips = Engine.SceneObjects(true).Last(go => go.name == "coinpopup(Clone)").GetComponent<Text>();
            Assert.Equal("3 Flips 600+ Coins", flips.text);
            Assert.Equal(new Vector3(0, -200, 0), flips.transform.localPosition);
            Assert.Same(Obj("Canvas").transform, flips.transform.parent);
            game.Run("tap bikespawn spawncoins");
            Assert.Equal("+13 Coins", Engine.SceneObjects(true).Last(go => go.name == "coinpopup(Clone)").GetComponent<Text>().text);
            game.Run("tap bikespawn spawncoinslap");
            Text lap = Engine.SceneObjects(true).Last(go => go.name == "coinpopup(Clone)").GetComponent<Text>();
            Assert.Equal("Laptime: 41 S.\n+20k coins", lap.text);
            Assert.Equal(220f, lap.transform.localPosition.y);
            // After 2.1 seconds the flips popup is destroyed while the lap popup lives on. The lap
            // popup is gone after 4.1 seconds in total.
            game.Run("wait 2.1");
            Assert.True(flips == null);
            Assert.False(lap == null);
            game.Run("wait 2");
            Assert.True(lap == null);
        }
    }

    [Fact]
    public void HelpersLoadingIconAndMoney()
    {
        using (Game game = new Game(1))
        {
            // makeloading and the two helper calls each spawn their prefab. givemoney writes
            // 400000000 coins, premium 1 and 999991 experience straight into the save.
            game.Run("tap bikespawn makeloading", "tap bikespawn newplayergarage");
            Assert.NotNull(Obj("loadingicon(Clone)"));
            Assert.NotNull(Obj("newplayerhelpergarage(Clone)"));
            game.Run("tap bikespawn newplayer");
            Assert.NotNull(Obj("newplayerhelper(Clone)"));
            game.Run("tap bikespawn givemoney");
            Assert.Equal(new[] { 400000000, 1, 999991 }, new[] { Pref("coins"), Pref("ispremium"), Pref("exp") });
        }
    }

    [Fact]
    public void SoundsPlayTheirClips()
    {
        using (Game game = new Game(1))
        {
            AudioSource source = Get<AudioSource>("sound1");
            // Each entry pairs a method name with the clip it should log on sound1.
            string[] clips = { "soitatail tail", "soitabuttonpush buttonpush", "soitaalennus moottoriminus", "soitaspray spray", "soitaosto cash", "soitarengas rengasalas", "soitablowoff blowoff" };
            foreach (string pair in clips)
                Assert.Contains("sound sound1: " + pair.Split(' ')[1], game.Run("tap sound1 " + pair.Split(' ')[0]));
            // These methods pick one of several clips, so only the allowed set is matched. The
            // record clip may carry a suffix of 2, 3 or 4.
            Assert.Matches("sound sound1: (kissa1|kissa2)", game.Run("tap sound1 soitakissa"));
            Assert.Matches("sound sound1: (possu1|possu2)", game.Run("tap sound1 soitapossu"));
            Assert.Matches("sound sound1: record[234]?\n", game.Run("tap sound1 soitaennatys"));
            Assert.Contains("sound sound1: kumenpoltto (loop)", game.Run("tap sound1 soitakumenpoltto"));
            Assert.Contains("sound sound1: explosion", game.Run("tap sound1 soitapaukku"));
            Assert.True(source.isPlaying);
            // While sound1 is still playing, neither licence tap logs a licenceplate clip, even
            // after a 2-second wait. Once lopetakumenpoltto stops the source, licence2 plays.
            Assert.DoesNotContain("licenceplate", game.Run("tap sound1 soitalicence", "wait 2", "tap sound1 soitalicence2"));
            game.Run("tap sound1 lopetakumenpoltto");
            Assert.False(source.isPlaying);
            Assert.Contains("sound sound1: licenceplate2", game.Run("tap sound1 soitalicence2"));
            // idlesounds brings the kumenpoltto loop back after more than 0.9 seconds and by 1.0
            // second.
            Assert.DoesNotContain("kumenpoltto", game.Run("tap sound1 lopetakumenpoltto", "tap sound1 idlesounds", "wait 0.9"));
            Assert.Contains("sound sound1: kumenpoltto (loop)", game.Run("wait 0.1"));
            Assert.Contains("sound sound5: fire", game.Run("tap sound5 soitafire"));
        }
    }

    [Fact]
    public void EffectsRunByTimeAndSteps()
    {
        using (Game game = new Game(1))
        {
            // The screen animation shows frame2 after 0.2 seconds and frame0 again after 0.4.
            Material screen = Get<TextureAnimator>("screenanim").material;
            Assert.Equal("frame0", screen.mainTexture.name);
            game.Run("wait 0.2");
            Assert.Equal("frame2", screen.mainTexture.name);
            game.Run("wait 0.2");
            Assert.Equal("frame0", screen.mainTexture.name);

            // The image steps down from kuva4 to kuva3 and kuva2, one step per 0.2 seconds, and
            // reaches kuva1 after a further 2.2 seconds.
            Assert.Equal("kuva4", Get<Image>("imagechange").sprite.name);
            Assert.Equal(new[] { "kuva3", "kuva2" }, new[] { 0.2f, 0.2f }.Select(s => { game.Run("wait " + s); return Get<Image>("imagechange").sprite.name; }));
            game.Run("wait 2.2");
            Assert.Equal("kuva1", Get<Image>("imagechange").sprite.name);

            // The flare flips its enabled state once per 0.42 seconds, so two waits bring it back
            // to where it started.
            Renderer flare = Get<Renderer>("flare");
            bool before = flare.enabled;
            game.Run("wait 0.42");
            Assert.NotEqual(before, flare.enabled);
            game.Run("wait 0.42");
            Assert.Equal(before, flare.enabled);

            // The frame label shows 20.0 ms, which at 1000 / 20 gives the 50 fps it prints.
            Assert.Contains("20.0 ms (50 fps)", Engine.Labels);
            Assert.Equal("rendertexture", Get<RawImage>("mirror").texture.name);
            // Within a second the mirror takes whatever texture is assigned to renderimage, here
            // frame1.
            Get<RawImage>("renderimage").texture = Get<TextureAnimator>("screenanim").textures[1];
            game.Run("wait 1");
            Assert.Equal("frame1", Get<RawImage>("mirror").texture.name);

            // A tilt of 0.4 is stored as gyropower, and the gyro is switched on.
            game.Run("tilt 0.4");
            Assert.Equal(0.4f, Get<gyro>("gyro").gyropower);
            Assert.True(Input.gyro.enabled);

            // Calling newplayer on the spawner stops time.
            game.Run("tap bikespawn newplayer");
            Assert.Equal(0f, Time.timeScale);
        }
    }

    [Fact]
    public void CaptureMakesATextureOfTheZonePlusTheOffset()
    {
        // The capture adds the two offsets to the zone size, 320 + 5 = 325 wide and 200 + 7 = 207
        // high. A second call returns a new texture, and the no-argument overload covers the whole
        // screen.
        Texture texture = RenderTextureFree.Capture(new Rect(0, 0, 320, 200), 5, 7);
        Assert.Equal(new[] { 325, 207 }, new[] { texture.width, texture.height });
        Assert.NotSame(texture, RenderTextureFree.Capture(new Rect(0, 0, 320, 200), 5, 7));
        Texture screen = RenderTextureFree.Capture();
        Assert.Equal(new[] { Screen.width, Screen.height }, new[] { screen.width, screen.height });
    }

    [Fact]
    public void TheImageEffectMakesItsMaterialOnceAndDropsItWhenDisabled()
    {
        using (Game game = new Game(1))
        {
            // The private material property is read by reflection. It is created once and cached,
            // marked HideAndDontSave, destroyed when the effect is disabled and recreated on the
            // next read.
            ImageEffectBase effect = Get<ImageEffectBase>("Main Camera");
            Assert.True(effect.enabled);
            PropertyInfo material = typeof(ImageEffectBase).GetProperty("material", BindingFlags.NonPublic | BindingFlags.Instance);
            Material made = (Material)material.GetValue(effect);
            Assert.Same(made, material.GetValue(effect));
            Assert.Equal(HideFlags.HideAndDontSave, made.hideFlags);
            effect.enabled = false;
            Assert.True(made == null);
            Assert.NotSame(made, material.GetValue(effect));

            // After a restart the effect turns itself off when image effects are unsupported or
            // when its shader reports it is not supported.
            SystemInfo.supportsImageEffects = false;
            game.Restart(1);
            Assert.False(Get<ImageEffectBase>("Main Camera").enabled);
            SystemInfo.supportsImageEffects = true;
            Get<ImageEffectBase>("Main Camera").shader.isSupported = false;
            game.Restart(1);
            Assert.False(Get<ImageEffectBase>("Main Camera").enabled);
        }
    }
}
