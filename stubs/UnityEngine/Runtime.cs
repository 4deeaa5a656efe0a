// Stand-in for the Unity 4 engine (UnityEngine), not the engine's code: time, screen, the
// player's input (all set by the host), saved prefs in memory, the log, the application, and GUI
// buttons and toggles that answer a click the host gives (Engine.Click).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)Engine.time;
        public static float deltaTime => Engine.DeltaTime;
        public static float fixedDeltaTime => Engine.DeltaTime;
        public static float smoothDeltaTime => Engine.DeltaTime;
    }

    public static class Screen
    {
        /// <summary>1024x768 unless the host sets them.</summary>
        public static int width { get; set; }
        public static int height { get; set; }
        public static bool showCursor { get; set; }
        public static bool fullScreen { get; set; }
        static Screen() => Reset();

        internal static void Reset()
        {
            width = 1024; height = 768;
            showCursor = true; fullScreen = false;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; }
        public Vector2 position { get; }
        public TouchPhase phase { get; }
    }

    /// <summary>The player's input, which the host sets; the Down states last one frame.</summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> buttons = new HashSet<string>(), buttonsDown = new HashSet<string>();

        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get; set; }
        public static bool anyKey { get; set; }
        public static bool anyKeyDown { get; set; }
        public static bool isGyroAvailable { get; set; }
        public static int touchCount => touches.Length;
        static Input() => Reset();

        public static Touch GetTouch(int index) => touches[index];
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;
        public static bool GetButton(string name) => name != null && buttons.Contains(name);
        public static bool GetButtonDown(string name) => buttonsDown.Contains(name);

        internal static void EndFrame()
        {
            buttonsDown.Clear();
            anyKeyDown = false;
        }

        internal static void Reset()
        {
            axes.Clear(); buttons.Clear(); buttonsDown.Clear();
            mousePosition = Vector3.zero;
            touches = new Touch[0];
            anyKey = anyKeyDown = isGyroAvailable = false;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        internal static void Reset() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log.Add(message?.ToString() ?? "Null");
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public enum RuntimePlatform { OSXEditor, LinuxPlayer }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>Empty unless the host sets it.</summary>
        public static string absoluteURL { get; set; }
        public static RuntimePlatform platform { get; set; }
        public static bool isWebPlayer => false;
        public static NetworkReachability internetReachability { get; set; }
        static Application() => Reset();

        /// <summary>Recorded in Engine.Loads; the scene's objects go at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.LoadLevel(name);

        /// <summary>Recorded in Engine.OpenedUrls.</summary>
        public static void OpenURL(string url) => Engine.OpenedUrls.Add(url);

        internal static void Reset()
        {
            absoluteURL = "";
            platform = RuntimePlatform.LinuxPlayer;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }
    }

    public class GUIStyle { }

    /// <summary>Controls answer the click that the host gave for this frame's OnGUI pass.</summary>
    public static class GUI
    {
        internal static Vector2? click;

        static bool Clicked(Rect r) => click.HasValue && r.Contains(click.Value);

        public static bool Button(Rect position, string text) => Clicked(position);
        public static bool Button(Rect position, Texture image) => Clicked(position);
        public static bool Button(Rect position, string text, GUIStyle style) => Clicked(position);

        /// <summary>The flipped value when clicked, else the value given.</summary>
        public static bool Toggle(Rect position, bool value, string text) => Clicked(position) ? !value : value;
    }
}
