// The host's part of the Unity player: it starts a scene, turns the player's typed commands into taps,
// touches and tilts, runs frames and prints what each command changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Drives the loaded scene from text commands. Run splits the line and hands the words to Do,
    /// which applies the input and steps frames through Engine; Print then compares Snapshots taken
    /// before and after. Everything written, by the host or by Engine through Engine.Out, collects
    /// in one buffer that Take returns and empties.
    /// </summary>
    public class Host
    {
        /// <summary>
        /// Cap for each group that Print emits. Scene and global changes form one group and prefs
        /// another; lines past 60 collapse into a single "and N more" line.
        /// </summary>
        const int MaxLines = 60;
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        /// <summary>
        /// Shared with Engine.Out, so engine and host text interleave in the order written.
        /// </summary>
        readonly StringWriter output = new StringWriter();

        /// <summary>Registers the scenes and prefabs; progress is kept in prefsFile.</summary>
        public Host(string prefsFile)
        {
            Engine.Reset(prefsFile);
            // Engine.Out is set before the scenes register, so anything registration or later
            // loading prints goes into this host's buffer.
            Engine.Out = output;
            Scenes.Register();
        }

        public string Start(int scene)
        {
            // The returned text holds the load line and the first frame's changes.
            Engine.LoadScene(scene);
            FirstFrame();
            return Take();
        }

        /// <summary>Runs one command and returns what it printed and changed.</summary>
        public string Run(string command)
        {
            List<string> words = Split(command);
            if (words.Count == 0) return string.Empty;
            // The snapshot and load count are taken first, so that the diff and any scene change
            // can be found after the command.
            Snapshot before = new Snapshot();
            int loads = Engine.Loads;
            // Bad numbers (FormatException), unknown objects or commands (ArgumentException) and
            // refused taps (InvalidOperationException) end the command with just their message and
            // no diff. Any other exception reaches the caller.
            try { Do(words); }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidOperationException)
            {
                output.WriteLine(e.Message);
                return Take();
            }
            // Object lines print only when no scene was loaded, because after a load every old
            // object would show as removed and every new one as added; globals and prefs are still
            // compared.
            Print(before, new Snapshot(), Engine.Loads == loads);
            // A new scene's first frame runs after this diff, and FirstFrame prints that frame's
            // changes separately.
            if (Engine.Loads != loads) FirstFrame();
            return Take();
        }

        /// <summary>
        /// As in the player, a newly loaded scene runs its first frame (its Start calls) before any
        /// input reaches it; prints what that frame set up.
        /// </summary>
        void FirstFrame()
        {
            output.WriteLine("scene " + Engine.LoadedScene + " loaded");
            // The load line is printed even when Engine reports no first frame due, and nothing
            // more happens then.
            if (!Engine.FirstFrameDue) return;
            Snapshot before = new Snapshot();
            Engine.Frame();
            Print(before, new Snapshot(), true);
        }

        string Take()
        {
            string text = output.ToString();
            // Clears the shared builder, so the next call returns only its own text.
            output.GetStringBuilder().Clear();
            return text;
        }

        static List<string> Split(string line)
        {
            // Splitting on double quotes leaves quoted text at odd indexes, where it is kept
            // whole, while even pieces split on spaces and tabs. Example: tap "Main Camera" go
            // gives tap, Main Camera, go. An unclosed quote keeps the rest of the line as one
            // word, and "" gives an empty word.
            string[] words = line.Trim().Split('"');
            List<string> result = new List<string>();
            for (int i = 0; i < words.Length; i++)
                if (i % 2 == 1) result.Add(words[i]);
                else result.AddRange(words[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            return result;
        }

        /// <summary>
        /// With invariant culture, 0.5 parses the same on every machine; bad text throws
        /// FormatException, which Run reports.
        /// </summary>
        static float Number(string word) { return float.Parse(word, Invariant); }

        static GameObject Named(string name)
        {
            // GameObject.Find returns only active objects, so an inactive object can't be named
            // until it is activated.
            GameObject go = GameObject.Find(name);
            if (go == null) throw new ArgumentException("no active object named " + name);
            return go;
        }

        static T Part<T>(GameObject go) where T : Component
        {
            T part = go.GetComponent<T>();
            if (part == null) throw new ArgumentException(go.name + " has no " + typeof(T).Name);
            return part;
        }

        void Do(List<string> w)
        {
            // w holds at least one word, because Run returns early on an empty line. Each input
            // command steps at least one frame; screen and prefs only print.
            switch (w[0])
            {
                case "tap":
                    // The count includes the command word: tap OBJECT METHOD needs 3.
                    Need(w, 3);
                    GameObject button = Named(w[1]);
                    Tap(button, w[2], w.Count > 3 ? w[3] : null);
                    // The follow-up tap from AlsoCalls runs before the frame, so both calls land
                    // in the same frame.
                    if (Scenes.AlsoCalls.TryGetValue((button, w[2]), out var also)) Tap(Named(also.target), also.method, null);
                    Engine.Frame();
                    break;
                case "slider":
                    Need(w, 3);
                    GameObject slider = Named(w[1]);
                    // The value is set directly, then Handle calls whatever Scenes.Handlers wires
                    // to this object.
                    Part<Slider>(slider).value = Number(w[2]);
                    Handle(slider);
                    break;
                case "toggle":
                    Need(w, 3);
                    GameObject toggle = Named(w[1]);
                    // Any word other than on turns the toggle off.
                    Part<Toggle>(toggle).isOn = w[2] == "on";
                    Handle(toggle);
                    break;
                case "drag":
                    Need(w, 5);
                    // Three frames: a touch begins at the first point, moves to the second with
                    // their difference as its delta, then an empty array ends it. drag 100 100 300
                    // 100 gives a delta of (200, 0).
                    Vector2 from = new Vector2(Number(w[1]), Number(w[2])), to = new Vector2(Number(w[3]), Number(w[4]));
                    Touches(new Touch { position = from, phase = TouchPhase.Began });
                    Touches(new Touch { position = to, deltaPosition = to - from, phase = TouchPhase.Moved });
                    Touches();
                    break;
                case "pinch":
                    Need(w, 3);
                    // Two fingers on a horizontal line through the screen centre, D2 apart now and
                    // D1 apart before. For pinch 100 300, d1 is 50 and d2 150: the left finger
                    // sits at centre - 150 with delta -100, so it came from centre - 50, and the
                    // fingers spread from 100 apart to 300. Screen.width / 2 is integer division.
                    float d1 = Number(w[1]) / 2, d2 = Number(w[2]) / 2;
                    Vector2 centre = new Vector2(Screen.width / 2, Screen.height / 2);
                    Touches(new Touch { position = centre - new Vector2(d2, 0), deltaPosition = new Vector2(d1 - d2, 0), phase = TouchPhase.Moved },
                            new Touch { position = centre + new Vector2(d2, 0), deltaPosition = new Vector2(d2 - d1, 0), phase = TouchPhase.Moved });
                    Touches();
                    break;
                case "tilt":
                    Need(w, 2);
                    // Only the x axis is set, and it stays until the next tilt.
                    Input.acceleration = new Vector3(Number(w[1]), 0, 0);
                    Engine.Frame();
                    break;
                case "move":
                    Need(w, 5);
                    // Without SECONDS the time is 0, so Move places the object in one frame with
                    // zero velocity.
                    Move(Named(w[1]), new Vector3(Number(w[2]), Number(w[3]), Number(w[4])), w.Count > 5 ? Number(w[5]) : 0);
                    break;
                case "wait":
                    Need(w, 2);
                    Engine.Run(Number(w[1]));
                    break;
                case "screen":
                    foreach (GameObject go in Engine.SceneObjects(true))
                    {
                        Text text = go.GetComponent<Text>();
                        Vector3 at = go.transform.position;
                        // Texts whose world x or y is beyond 5000 are skipped, which leaves out
                        // menus parked by Scenes.Offscreen while they are away. Empty or disabled
                        // Text is skipped too, and newlines print as " / ".
                        if (Mathf.Abs(at.x) > 5000 || Mathf.Abs(at.y) > 5000) continue;
                        if (text != null && text.enabled && text.text.Length > 0) output.WriteLine(go.name + ": " + text.text.Replace("\n", " / "));
                    }
                    // Engine's labels print after the scene texts, each prefixed with gui.
                    foreach (string label in Engine.Labels) output.WriteLine("gui: " + label);
                    break;
                case "prefs":
                    foreach (var kv in PlayerPrefs.All()) output.WriteLine(kv.Key + " = " + kv.Value);
                    break;
                default:
                    throw new ArgumentException("commands: tap OBJECT METHOD [NUMBER], slider OBJECT VALUE, toggle OBJECT on|off, drag X1 Y1 X2 Y2, pinch D1 D2, tilt X, move OBJECT X Y Z [SECONDS], wait SECONDS, screen, prefs");
            }
        }

        static void Need(List<string> w, int count)
        {
            // w[0] exists here because Run never calls Do with no words.
            if (w.Count < count) throw new ArgumentException("usage: see the README for '" + w[0] + "'");
        }

        static void Touches(params Touch[] touches)
        {
            // The touch array set here stays until the next call, and Touches() with no arguments
            // clears it.
            Input.touches = touches;
            Engine.Frame();
        }

        /// <summary>
        /// Puts the object at the end at rest, or with seconds takes it there in a straight line, an
        /// even step a frame, its Rigidbody's velocity being that speed; it keeps that velocity after.
        /// </summary>
        static void Move(GameObject go, Vector3 end, float seconds)
        {
            Vector3 start = go.transform.position;
            // The frame count is seconds over Engine.FrameTime, rounded and at least 1. If
            // FrameTime were 0.02, 1 second would give 50 frames, and 0.001 would round to 0 and
            // become 1. Math.Round rounds halves to even.
            int frames = seconds > 0 ? Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)) : 1;
            Vector3 velocity = seconds > 0 ? (end - start) / seconds : Vector3.zero;
            Rigidbody body = go.GetComponent<Rigidbody>();
            // Unity's == makes a destroyed object compare equal to null, so the steps stop if a
            // frame destroys the object.
            for (int i = 1; i <= frames && go != null; i++)
            {
                // i / frames reaches 1 on the last step, so the object ends exactly at end.
                go.transform.position = start + (end - start) * ((float)i / frames);
                if (body != null) body.velocity = velocity;
                Engine.Frame();
            }
        }

        /// <summary>A slider or toggle calls the handler it is wired to, like a tap.</summary>
        void Handle(GameObject ui)
        {
            // An object without a Handlers entry still gets its frame.
            if (Scenes.Handlers.TryGetValue(ui, out var handler)) Tap(Named(handler.target), handler.method, null);
            Engine.Frame();
        }

        /// <summary>What a button's On Click does: the method on the first of the object's scripts that has it.</summary>
        void Tap(GameObject target, string method, string number)
        {
            Selectable button = target.GetComponent<Selectable>();
            // A Selectable that is not interactable refuses the tap with
            // InvalidOperationException, which Run prints.
            if (button != null && !button.interactable) throw new InvalidOperationException(target.name + " is not interactable");
            foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
            {
                // Looks for a public method with this name, inherited ones included, that takes no
                // parameter, or exactly one when a number was given; scripts are tried in
                // component order.
                MethodInfo m = script.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (number == null ? 0 : 1));
                if (m == null) continue;
                // The number parses as a float, then Convert.ChangeType turns it into the
                // parameter's type; for an int parameter, 2.5 becomes 2, because Convert rounds
                // halves to even.
                object[] args = number == null ? new object[0] : new object[] { Convert.ChangeType(Number(number), m.GetParameters()[0].ParameterType, Invariant) };
                try
                {
                    // A method that returns an IEnumerator is started as a coroutine on the same
                    // script.
                    if (m.Invoke(script, args) is IEnumerator routine) script.StartCoroutine(routine);
                }
                catch (TargetInvocationException e)
                {
                    // Reflection wraps whatever the method throws in a TargetInvocationException.
                    // The inner error is recorded in Engine.Errors and printed, and the command
                    // still goes on to its frame and diff.
                    string text = e.InnerException.GetType().Name + ": " + e.InnerException.Message;
                    Engine.Errors.Add(text);
                    output.WriteLine(text);
                }
                // Only the first script with a match is called.
                return;
            }
            throw new ArgumentException(target.name + " has no script with a method " + method);
        }

        void Print(Snapshot before, Snapshot after, bool objects)
        {
            List<string> lines = new List<string>();
            if (objects)
            {
                foreach (var kv in after.objects)
                {
                    if (!before.objects.TryGetValue(kv.Key, out var old))
                    {
                        GameObject parent = after.parents[kv.Key];
                        // A new object is listed only if it is a root or its parent existed
                        // before, so a new subtree prints one line, for its top object.
                        if (parent is null || before.objects.ContainsKey(parent)) lines.Add("+ " + kv.Value["name"]);
                        continue;
                    }
                    // Properties are compared only when the key exists in both snapshots, so a
                    // value that appears with a new component is not printed.
                    foreach (var prop in kv.Value)
                        if (old.TryGetValue(prop.Key, out string was) && was != prop.Value)
                            lines.Add(kv.Value["name"] + ": " + prop.Key + " " + was + " -> " + prop.Value);
                }
                foreach (var kv in before.objects)
                {
                    GameObject parent = before.parents[kv.Key];
                    // Removals mirror additions, with one line for the top of a removed subtree.
                    if (!after.objects.ContainsKey(kv.Key) && (parent is null || after.objects.ContainsKey(parent)))
                        lines.Add("- " + kv.Value["name"]);
                }
            }
            foreach (var kv in after.globals)
                if (before.globals.TryGetValue(kv.Key, out string was) && was != kv.Value) lines.Add(kv.Key + " " + was + " -> " + kv.Value);
            Emit(lines);
            // Scene and global lines are emitted and capped as one group before the prefs lines
            // are collected.
            lines.Clear();
            // Prefs print as added, changed or deleted.
            foreach (var kv in after.prefs)
                if (!before.prefs.TryGetValue(kv.Key, out string was)) lines.Add("prefs " + kv.Key + " = " + kv.Value);
                else if (was != kv.Value) lines.Add("prefs " + kv.Key + " " + was + " -> " + kv.Value);
            foreach (var kv in before.prefs)
                if (!after.prefs.ContainsKey(kv.Key)) lines.Add("prefs " + kv.Key + " deleted");
            Emit(lines);
        }

        void Emit(List<string> lines)
        {
            foreach (string line in lines.Take(MaxLines)) output.WriteLine(line);
            if (lines.Count > MaxLines) output.WriteLine("... and " + (lines.Count - MaxLines) + " more");
        }

        /// <summary>What the player can see of the scene, the saved prefs and the engine's settings.</summary>
        class Snapshot
        {
            /// <summary>
            /// Keys compare by reference, not by UnityEngine.Object's own equality, so a destroyed
            /// object stays its own key.
            /// </summary>
            public readonly Dictionary<GameObject, Dictionary<string, string>> objects = new Dictionary<GameObject, Dictionary<string, string>>(ReferenceEqualityComparer.Instance);
            public readonly SortedDictionary<string, string> prefs = PlayerPrefs.All();
            public readonly Dictionary<string, string> globals = new Dictionary<string, string>();
            /// <summary>
            /// The parent of each object, null for roots; Print uses it to report only the top of
            /// an added or removed subtree.
            /// </summary>
            public readonly Dictionary<GameObject, GameObject> parents = new Dictionary<GameObject, GameObject>(ReferenceEqualityComparer.Instance);

            public Snapshot()
            {
                foreach (GameObject go in Engine.SceneObjects(false))
                {
                    objects[go] = Describe(go);
                    parents[go] = go.transform.parent == null ? null : go.transform.parent.gameObject;
                }
                // Numbers use invariant culture, so the text compared between snapshots doesn't
                // depend on the machine's culture.
                globals["Time.timeScale"] = Time.timeScale.ToString(Invariant);
                globals["AudioListener.volume"] = AudioListener.volume.ToString(Invariant);
                globals["RenderSettings.skybox"] = Name(RenderSettings.skybox);
                // The colour of each material from Scenes.Materials, so paint changes show even
                // when no renderer changes.
                foreach (Material m in Scenes.Materials()) globals["material " + m.name + ".color"] = m.color.ToString();
            }

            static string Label(GameObject go)
            {
                Transform parent = go.transform.parent;
                // Only one parent level is shown, so two objects with the same name under
                // same-named parents print alike.
                return parent == null ? go.name : parent.gameObject.name + "/" + go.name;
            }

            /// <summary>
            /// Unity's == null also holds for a destroyed object, which therefore prints as none.
            /// </summary>
            static string Name(UnityEngine.Object o) { return o == null ? "none" : o.name; }

            static Dictionary<string, string> Describe(GameObject go)
            {
                // All values are stored as text, and Print compares them as strings.
                Dictionary<string, string> d = new Dictionary<string, string>();
                Transform t = go.transform;
                d["name"] = Label(go);
                d["active"] = go.activeSelf.ToString();
                d["position"] = t.localPosition.ToString();
                d["rotation"] = t.localEulerAngles.ToString();
                d["scale"] = t.localScale.ToString();
                foreach (Component c in go.GetComponents<Component>())
                {
                    switch (c)
                    {
                        // Quoted, with newlines escaped, so each diff stays on one line.
                        case Text x: d["text"] = "\"" + x.text.Replace("\n", "\\n") + "\""; break;
                        case Image x: d["sprite"] = Name(x.sprite); d["color"] = x.color.ToString(); break;
                        case RawImage x: d["texture"] = Name(x.texture); break;
                        case Toggle x: d["isOn"] = x.isOn.ToString(); break;
                        case Slider x: d["value"] = x.value.ToString(Invariant); break;
                        case Renderer x: d["materials"] = string.Join(",", x.materials.Select(Name)); d["renderer enabled"] = x.enabled.ToString(); break;
                        case MeshFilter x: d["mesh"] = Name(x.mesh); break;
                        // The 0.## format drops tiny differences: a field of view of 60.0001
                        // prints as 60.
                        case Camera x: d["fieldOfView"] = x.fieldOfView.ToString("0.##", Invariant); d["farClipPlane"] = x.farClipPlane.ToString(Invariant); d["renderingPath"] = x.renderingPath.ToString(); break;
                        case Light x: d["shadows"] = x.shadows.ToString(); d["light color"] = x.color.ToString(); break;
                        case Rigidbody x: d["isKinematic"] = x.isKinematic.ToString(); d["useGravity"] = x.useGravity.ToString(); d["collision"] = x.collisionDetectionMode.ToString(); d["velocity"] = x.velocity.ToString(); break;
                        case AudioSource x: d["volume"] = x.volume.ToString(Invariant); d["pitch"] = x.pitch.ToString("0.##", Invariant); break;
                    }
                    // These two checks run for every component after the switch, so a Button adds
                    // interactable and Button.enabled.
                    if (c is Selectable s) d["interactable"] = s.interactable.ToString();
                    if (c is Behaviour b) d[c.GetType().Name + ".enabled"] = b.enabled.ToString();
                    // Components from the game's own assembly, the one that holds bikespawn, also
                    // record each public int field as Type.field, so values the scripts keep in
                    // ints show up in diffs.
                    if (c.GetType().Assembly == typeof(bikespawn).Assembly)
                        foreach (FieldInfo f in c.GetType().GetFields())
                            if (f.FieldType == typeof(int)) d[c.GetType().Name + "." + f.Name] = f.GetValue(c).ToString();
                }
                return d;
            }
        }
    }
}
