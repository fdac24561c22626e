using System;
using System.IO;
using System.Reflection;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One play of the example host: its own prefs file, the prefs a test starts from, a scene, and the
/// player's commands. The engine's and the store's static state start anew for each game.
/// </summary>
sealed class Game : IDisposable
{
    readonly string file = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid() + ".json");
    readonly Host host;
    public string Output;

    public Game(int scene, params (string key, object value)[] prefs)
    {
        host = new Host(file);
        foreach (var (key, value) in prefs)
            if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetInt(key, (int)value);
        foreach (string field in new[] { "m_StoreController", "m_StoreExtensionProvider" })
            typeof(CompleteProject.Purchaser).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Output = host.Start(scene);
    }

    /// <summary>Starts a scene again, as a new launch of the program does.</summary>
    public void Restart(int scene) { Output = host.Start(scene); }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Run(params string[] commands)
    {
        string text = string.Empty;
        foreach (string command in commands) text += host.Run(command);
        return text;
    }

    public static GameObject Obj(string name) { return GameObject.Find(name); }
    public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
    public static string Text(string name) { return Get<Text>(name).text; }
    public static Vector3 At(string name) { return GameObject.Find(name).transform.localPosition; }
    public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    public void Dispose()
    {
        File.Delete(file);
        Assert.Empty(Engine.Errors);
    }
}
