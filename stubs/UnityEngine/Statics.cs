// Plain stand-in for the Unity engine's static services: Input, Time, Screen, Cursor, PlayerPrefs,
// Application and Debug. Their state lives in Host, which the example and the tests drive.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Escape = 27 }

    public enum ScreenOrientation { LandscapeLeft = 3, Landscape = 3 }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Host.pointer; } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Host.buttonDown; }
        public static bool GetMouseButton(int button) { return button == 0 && Host.buttonHeld; }
        public static bool GetKey(KeyCode key) { return Host.keysHeld.Contains(key); }
    }

    public static class Time
    {
        public static float time { get { return (float)Host.clock; } }
        public static float deltaTime { get { return Host.FrameTime; } }
    }

    public static class Screen
    {
        public const int width = 480, height = 320;
        public static ScreenOrientation orientation { get; set; }
        public static bool fullScreen { get; set; } = true;
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    /// <summary>Ints kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Application
    {
        /// <summary>Loads at the end of the frame, as the engine does.</summary>
        public static void LoadLevel(int index) { Host.pendingLevel = index; }
        public static void Quit() { Host.QuitCalled = true; }
    }

    /// <summary>Lines go to Host.Log; exceptions also go to Host.Exceptions.</summary>
    public static class Debug
    {
        public static void Log(object message) { Host.Log.Add(Convert.ToString(message)); }
        public static void LogError(object message) { Host.Log.Add("Error: " + message); }

        public static void LogException(Exception exception)
        {
            Host.Exceptions.Add(exception);
            Host.Log.Add("Exception: " + exception);
        }
    }
}
