// Stand-in for Unity's static services: Time, Random, Screen, Input, Debug, Application, Resources,
// SystemInfo, RenderSettings, AndroidJavaClass and the coroutine yield types. The host sets what a
// device would (screen size, touches, tilt).
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        /// <summary>Scaled seconds of the current frame.</summary>
        public static float deltaTime { get { return Engine.deltaTime; } }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        /// <summary>The top is excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
        /// <summary>Both ends are included.</summary>
        public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
        public static float RandomRange(float min, float max) { return Range(min, max); }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public class Gyroscope { public bool enabled { get; set; } }

    public static class Input
    {
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static Vector3 acceleration { get; set; }
        public static Gyroscope gyro { get; } = new Gyroscope();
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Out.WriteLine(message); }
        public static void LogError(object message) { Engine.LogError(message == null ? "Null" : message.ToString()); }
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        /// <summary>Loads at the end of the frame.</summary>
        public static void LoadLevel(int index) { Engine.RequestScene(index); }
        /// <summary>Prints the address; nothing is opened here.</summary>
        public static void OpenURL(string url) { Engine.Out.WriteLine("OpenURL: " + url); }
    }

    public static class Resources
    {
        /// <summary>The prefab the host registered under this path, or null.</summary>
        public static Object Load(string path) { return Engine.resources.TryGetValue(path, out Object o) ? o : null; }
        public static void UnloadUnusedAssets() { }
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects { get; set; } = true;
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    /// <summary>JNI exists only on an Android player; here every use throws, as it does off Android.</summary>
    public class AndroidJavaClass : IDisposable
    {
        public AndroidJavaClass(string className) { throw new InvalidOperationException("AndroidJavaClass " + className + ": JNI is only available on Android"); }
        public T GetStatic<T>(string fieldName) { throw new InvalidOperationException("JNI is only available on Android"); }
        public void Dispose() { }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
