// The host's scene builders: what a Unity scene file and its prefabs would hold, made in code.
// Scene 0 is the garage, scene 1 the ride. Art is blank placeholders, shared between scenes as assets.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Example
{
    public static partial class Scenes
    {
        public static readonly string[] BikePaths =
        {
            "mopo1skootteri", "mopo2isorengasmopo", "mopo3minikrossi", "mopo4manki", "mopo5skootteri2", "mopo6kevari1",
            "mopo7cross250cc", "mopo8streetbike600cc", "mopo9harley", "mopo10fighter", "mopo11cross350cc", "mopo12cross500cc",
            "mopo13pv1", "mopo14streetbike1000cc", "mopo15turbosuzuki1000", "mopo16turbonaked", "mopo17turbobusa", "mopo18pv2",
            "mopo19r1", "mopo20jatkettu1000cc", "mopo21busa", "mopo22buell", "mopo23hypermotard", "mopo24monstermanki",
            "mopo25pv3", "mopo26r1turbo", "mopo27v10", "mopo28turbinebike", "mopo29busanos", "mopo30isorengasmopo",
            "mopo31r3", "mopo32stuntfreakteam", "mopo33trial", "mopo34fatass", "mopo35kick", "mopo36stunt", "mopo37cafe",
        };

        static readonly string[] MapPaths =
        {
            "CityPrefabWithColliders2", "CityPrefabWithColliders2b", "CityPrefabWithColliders2c",
            "CityPrefabWithColliders2d", "CityPrefabWithColliders2e", "CityPrefabWithColliders2f",
        };

        /// <summary>What a slider or toggle is wired to: the object and method its handler calls.</summary>
        public static readonly Dictionary<GameObject, (string target, string method)> Handlers = new Dictionary<GameObject, (string, string)>();
        /// <summary>A second listener of a button's On Click: tapping the button's method also calls this.</summary>
        public static readonly Dictionary<(GameObject button, string method), (string target, string method)> AlsoCalls = new Dictionary<(GameObject, string), (string, string)>();

        static readonly Dictionary<string, Object> art = new Dictionary<string, Object>();
        static GameObject[] previews;
        static GameObject coinPopup, loading, helper, helperGarage, dailyEvent, ragdoll, pig;

        /// <summary>Registers both scenes and every prefab with the engine stand-in.</summary>
        public static void Register()
        {
            art.Clear();
            for (int i = 0; i < BikePaths.Length; i++) Engine.AddPrefab(BikePaths[i], RideBike(i));
            ragdoll = Engine.AddPrefab(null, Ragdoll());
            foreach (string path in MapPaths) Engine.AddPrefab(path, Map(path));
            previews = new GameObject[BikePaths.Length];
            for (int i = 0; i < BikePaths.Length; i++) previews[i] = Engine.AddPrefab(null, Preview(i));
            coinPopup = Engine.AddPrefab(null, Label("coinpopup", null, "+0 Coins").gameObject);
            coinPopup.AddComponent<coinprefab>();
            loading = Engine.AddPrefab(null, Label("loadingicon", null, "Loading...").gameObject);
            helper = Engine.AddPrefab(null, Label("newplayerhelper", null, "Tilt to steer, hold to ride").gameObject);
            helper.AddComponent<stopall>();
            helperGarage = Engine.AddPrefab(null, Label("newplayerhelpergarage", null, "Pick a bike and press Play").gameObject);
            dailyEvent = Engine.AddPrefab(null, new GameObject("dailyevent"));
            pig = Engine.AddPrefab(null, new GameObject("pigeffect"));
            Engine.AddScene(0, () => Build(Garage));
            Engine.AddScene(1, () => Build(Ride));
        }

        // ---- helpers ----

        static void Build(Action scene)
        {
            Handlers.Clear();
            AlsoCalls.Clear();
            scene();
        }

        static GameObject Obj(string name, GameObject parent = null, bool active = true)
        {
            GameObject go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent.transform, false);
            if (!active) go.SetActive(false);
            return go;
        }

        static T With<T>(GameObject go, Action<T> set = null) where T : Component, new()
        {
            T c = go.AddComponent<T>();
            if (set != null) set(c);
            return c;
        }

        static Text Label(string name, GameObject parent, string text = "")
        {
            return With<Text>(Obj(name, parent), t => t.text = text);
        }

        static T Asset<T>(string name) where T : Object, new()
        {
            if (!art.TryGetValue(typeof(T).Name + name, out Object o)) art[typeof(T).Name + name] = o = new T { name = name };
            return (T)o;
        }

        public static Material Mat(string name) { return Asset<Material>(name); }
        static Sprite Pic(string name) { return Asset<Sprite>(name); }
        static AudioClip Clip(string name) { return Asset<AudioClip>(name); }

        /// <summary>Every material of the scenes, to show their colours.</summary>
        public static IEnumerable<Material> Materials()
        {
            foreach (Object o in art.Values) if (o is Material m) yield return m;
        }

        /// <summary>Children named prefix0.., the first active and the others not.</summary>
        static void Variants(GameObject parent, string prefix, int count, int first = 0, bool rimMesh = false)
        {
            for (int i = 0; i < count; i++)
            {
                GameObject v = Obj(prefix + i, parent, i == first);
                if (rimMesh) With<MeshFilter>(Obj("rimmesh", v), f => f.mesh = Asset<Mesh>("vanne"));
            }
        }

        static GameObject Painted(string name, GameObject parent, string tag, string material)
        {
            GameObject go = Obj(name, parent);
            go.tag = tag;
            With<MeshRenderer>(go, r => r.material = Mat(material));
            return go;
        }

        // ---- prefabs ----

        /// <summary>A ride bike: BikeControl and Rigidbody on the root, the rider as child 0, wheels and exhaust.</summary>
        static GameObject RideBike(int index)
        {
            GameObject bike = Obj(BikePaths[index]);
            With<Rigidbody>(bike, r => r.mass = 150f);
            With<BikeControl>(bike, b => b.gears = index < 6 ? 4 : 6);
            Obj("Player", bike);
            GameObject front = Obj("WheelFront", bike);
            Variants(front, "rim", 5, 0, true);
            Variants(front, "brake", 3);
            front.transform.GetChild(5).gameObject.SetActive(true);
            GameObject back = Obj("WheelBack", bike);
            Obj("tyre", back);
            for (int i = 1; i <= 5; i++) With<MeshFilter>(Obj("rimmesh", Obj("rim" + i, back, i == 1)), f => f.mesh = Asset<Mesh>("vanne"));
            Variants(Obj("putkenpaikka", bike), "exhaust", 5);
            return bike;
        }

        /// <summary>A garage preview: rendertiedot with its bike index, the spinner and the paintable parts.</summary>
        static GameObject Preview(int index)
        {
            GameObject bike = Obj("mopo" + (index + 1));
            bike.tag = "rendermopo";
            With<rendertiedot>(bike, r =>
            {
                r.mopo = index;
                if (index > 0) r.name = BikePaths[index].Substring(4).TrimStart("0123456789".ToCharArray());
                r.prize = index * 50000;
                r.bonuscoins = 1 + index / 6;
                r.isturbo = index == 14 || index == 15 || index == 16 || index == 25 ? 1 : 0;
                r.unlocked = index == 0 ? 1 : 0;
            });
            With<renderpyoritys>(bike);
            Variants(Obj("putkenpaikka1", bike), "exhaust", 5);
            Variants(Obj("Steer1", bike), "steer", 5);
            GameObject back = Obj("WheelBack1", bike);
            Obj("tyre", back);
            for (int i = 1; i <= 5; i++) Obj("rim" + i, back, i == 1);
            Variants(Obj("WheelFront1", bike), "rim", 5);
            Painted("body", bike, "body1", "bodypaint");
            Painted("Steer", bike, "body1", "bodypaint");
            Painted(index == 6 ? "crossirunko" : "runko", bike, "chassis", "chassispaint");
            Painted("vanne", bike, "rim", "rimpaint");
            if (index == 15 || index == 16) Obj("turbo2", bike).transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            return bike;
        }

        /// <summary>A map; the main layers have standing people and a pedestrian.</summary>
        static GameObject Map(string path)
        {
            GameObject map = Obj(path);
            if (path.EndsWith("b") || path.EndsWith("c")) return map;
            Obj("seisoja", map).tag = "seisoja";
            Obj("seisoja", map).tag = "seisoja";
            GameObject walker = Obj("kavelija", map);
            walker.transform.localPosition = new Vector3(40, 0, 60);
            With<Animation>(walker);
            With<kavelija>(walker, k => k.rigidbodyhahmo = ragdoll);
            return map;
        }

        /// <summary>The pedestrian's ragdoll: its bodies sit under child 0, child 1, as kavelijarigidbody reaches them.</summary>
        static GameObject Ragdoll()
        {
            GameObject doll = Obj("ragdoll");
            With<kavelijarigidbody>(doll);
            GameObject armature = Obj("armature", doll);
            Obj("mesh", armature);
            GameObject hips = Body("hips", armature);
            Body("leftfoot", Body("leftleg", hips));
            Body("rightfoot", Body("rightleg", hips));
            Body("spine", hips);
            return doll;
        }

        static GameObject Body(string name, GameObject parent)
        {
            GameObject go = Obj(name, parent);
            With<Rigidbody>(go, r => { r.useGravity = false; r.mass = 10f; });
            return go;
        }
    }
}
