// Stand-in for the Unity engine: time, input, screen, saved prefs, the application and the log.
// The host sets the input and the screen; button and key events last one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double clock, levelLoaded;
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
        public static float deltaTime { get; internal set; }
        // Scaled time since the run began.
        public static float time => (float)clock;
        public static float timeSinceLevelLoad => (float)(clock - levelLoaded);

        internal static void Reset()
        {
            clock = levelLoaded = 0;
            timeScale = 1;
            deltaTime = 0;
        }
    }

    public enum KeyCode { Space }

    public static class Input
    {
        static readonly HashSet<string> events = new HashSet<string>();
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }

        public static void SetMouseButtonDown(int button) => events.Add("mouse " + button);
        public static void SetKeyUp(string name) => events.Add(name);

        public static bool GetMouseButtonDown(int button) => events.Contains("mouse " + button);
        public static bool GetKeyUp(string name) => events.Contains(name);
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(key.ToString().ToLowerInvariant());

        internal static void EndFrame() => events.Clear();

        internal static void Reset()
        {
            events.Clear();
            mousePosition = acceleration = Vector3.zero;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 800;
        public static int height { get; set; } = 480;
    }

    // Kept in memory for the run; a key never set reads 0.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key, float defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static int loadedLevel { get; private set; }
        // No browser and no renderer here: the addresses opened and the screenshots asked for.
        public static readonly List<string> openedURLs = new List<string>();
        public static readonly List<(string file, int size)> screenshots = new List<(string, int)>();

        // The level loads at the start of the next frame.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Engine.pendingLevel = index;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
            openedURLs.Add(url);
        }

        public static void CaptureScreenshot(string filename, int superSize)
        {
            Debug.Log("CaptureScreenshot " + filename + " x" + superSize);
            screenshots.Add((filename, superSize));
        }

        internal static void Reset()
        {
            loadedLevel = 0;
            targetFrameRate = 0;
            openedURLs.Clear();
            screenshots.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }
}
