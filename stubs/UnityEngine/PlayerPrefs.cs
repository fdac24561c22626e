// Stand-in for Unity's PlayerPrefs: ints, floats and strings by key, with Unity's defaults, kept in a
// JSON file that the host names so that progress survives a restart of the program.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
        }

        static Store store = new Store();
        static string file;
        static bool dirty;

        internal static void Open(string path)
        {
            file = path;
            dirty = false;
            store = path != null && File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
        }

        /// <summary>Writes the file if anything changed; the frame calls it at its end.</summary>
        public static void Flush()
        {
            if (!dirty || file == null) return;
            File.WriteAllText(file, JsonSerializer.Serialize(store));
            dirty = false;
        }

        /// <summary>Every saved key with its value, for the host to show.</summary>
        public static SortedDictionary<string, string> All()
        {
            SortedDictionary<string, string> all = new SortedDictionary<string, string>(System.StringComparer.Ordinal);
            foreach (var kv in store.ints) all[kv.Key] = kv.Value.ToString();
            foreach (var kv in store.floats) all[kv.Key] = kv.Value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
            return all;
        }

        public static int GetInt(string key) { return store.ints.TryGetValue(key, out int v) ? v : 0; }
        public static float GetFloat(string key) { return store.floats.TryGetValue(key, out float v) ? v : 0f; }
        public static bool HasKey(string key) { return store.ints.ContainsKey(key) || store.floats.ContainsKey(key); }

        public static void SetInt(string key, int value)
        {
            store.floats.Remove(key);
            store.ints[key] = value;
            dirty = true;
        }

        public static void SetFloat(string key, float value)
        {
            store.ints.Remove(key);
            store.floats[key] = value;
            dirty = true;
        }

        public static void DeleteAll()
        {
            store = new Store();
            dirty = true;
        }
    }
}
