// Scene 1, the ride: bikespawn builds the map and the bike; the camera, sounds, pause menu and effects.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the ride scene the same way as the garage: named objects, components and field
        /// values. The speedometer Text is kept for the camera's BikeCamera, and Spawner(true)
        /// leaves bikespawn enabled, unlike in the garage.
        /// </summary>
        static void Ride()
        {
            GameObject canvas = Obj("Canvas");
            Label("current wheelie", canvas);
            Label("current wheelie2", canvas);
            Label("lap record", canvas);
            Label("timeattacktext", canvas);
            With<Image>(Obj("Tachometer", canvas), i => i.sprite = Pic("mittarinopea"));
            Text speedometer = Label("speedometer", canvas);

            // The game menu starts parked by Offscreen; its texts start as fixed strings, with
            // graphics at Medium and speed in Km/h.
            GameObject menu = Offscreen("gamemenu", canvas);
            With<gamemenu>(menu);
            Label("menuinfoa", menu, "Menu");
            Label("menurestarttext", menu, "Restart");
            Label("graphicstext", menu, "Graphics:\nMedium");
            Label("speedtext", menu, "Speed unit:\nKm/h");
            Obj("gasbutton", menu);
            Offscreen("refillwindow", menu);
            // Created inactive, so no command can name restartinfo until it is activated.
            Label("restartinfo", menu, "Restart costs one fuel").gameObject.SetActive(false);
            With<shadowsettings>(Obj("settings", menu));
            Options("showoptions11", canvas, 11);
            With<restart>(Obj("restart", menu), r => r.gasposition = new Vector3(-300, 200, 0));

            With<expertmodee>(Obj("expertmodee", menu), e => e.ready = 1);
            // A toggle command on this Toggle is routed through Handlers to click on expertmodee,
            // which starts with ready set to 1.
            Handlers[With<Toggle>(Obj("Toggle", menu)).gameObject] = ("expertmodee", "click");
            GameObject gears = Obj("gearbutton", canvas);
            // isup is 1 for up and 0 for down.
            With<gearchange>(Obj("gearup", gears), g => g.isup = 1);
            With<gearchange>(Obj("geardown", gears), g => g.isup = 0);

            GameObject blink = Obj("imagechange", canvas);
            With<Image>(blink);
            With<imagechange>(blink, c => { c.kuva1 = Pic("kuva1"); c.kuva2 = Pic("kuva2"); c.kuva3 = Pic("kuva3"); c.kuva4 = Pic("kuva4"); });
            With<RawImage>(Obj("renderimage", canvas), r => r.texture = Asset<Texture>("rendertexture"));
            GameObject mirror = Obj("mirror", canvas);
            With<RawImage>(mirror);
            With<RTtest>(mirror);

            Spawner(true);
            // Placed half a unit above the origin.
            Obj("spawnplace").transform.position = new Vector3(0, 0.5f, 0);
            GameObject camera = Obj("Main Camera");
            camera.tag = "MainCamera";
            With<Camera>(camera);
            // BikeCamera gets the speedometer Text created on the canvas above.
            With<BikeCamera>(camera, c => c.speedometer = speedometer);
            With<ImageEffectBase>(camera, e => e.shader = Asset<Shader>("imageeffect"));
            GameObject sun = Obj("Directional Light");
            With<Light>(sun);
            With<Light>(Obj("sunshafts", sun, false));

            Sound1();
            GameObject turbo = Obj("sound4");
            // The turbo clip loops at volume 0.2.
            With<AudioSource>(turbo, a => { a.clip = Clip("turbo"); a.loop = true; a.volume = 0.2f; });
            With<turbosound>(turbo);
            GameObject fire = Obj("sound5");
            With<AudioSource>(fire);
            With<sound5>(fire, s => s.fire = Clip("fire"));
            With<AudioSource>(Obj("policecar"), a => a.clip = Clip("siren"));

            GameObject marks = Obj("Skidmarks");
            With<Skidmarks>(marks);
            // Both children are named skidmark, so a command naming skidmark reaches only one of
            // them.
            Obj("skidmark", marks);
            Obj("skidmark", marks);
            With<unityadsgamemode>(Obj("unityads"));
            With<sikalaan>(Obj("pigfarm"), p => p.pigsss = pig);
            Obj("pigplace").transform.position = new Vector3(80, 0, 20);

            With<FPSDisplay>(Obj("fps"));
            GameObject flare = Obj("flare");
            With<MeshRenderer>(flare, r => r.material = Mat("flare"));
            With<flarekoodi>(flare);
            // Four frames at speed 10 on the screen material.
            With<TextureAnimator>(Obj("screenanim"), t =>
            {
                t.speed = 10;
                t.material = Mat("screen");
                t.textures = new Texture[] { Asset<Texture>("frame0"), Asset<Texture>("frame1"), Asset<Texture>("frame2"), Asset<Texture>("frame3") };
            });
            With<gyro>(Obj("gyro"));
        }
    }
}
