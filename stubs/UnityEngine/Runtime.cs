// Stand-in for the Unity engine's Time, Debug (to the console, with the level), Screen (1280x720),
// Application, Input (fed by the host), Camera (orthographic, top-down over the table) and GUI
// (records what is drawn this frame for the host's `show`).
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch _clock = Stopwatch.StartNew();
        private static float _deltaTime;
        internal static bool _inFixed;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float maximumDeltaTime = 0.3333333f;
        public static float time { get; private set; }
        public static float fixedTime { get; internal set; }
        public static float deltaTime { get { return _inFixed ? fixedDeltaTime : _deltaTime; } }
        public static float realtimeSinceStartup { get { return (float)_clock.Elapsed.TotalSeconds; } }

        internal static void BeginFrame(float dt)
        {
            _deltaTime = Math.Min(dt, maximumDeltaTime) * timeScale;
            time += _deltaTime;
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public class Debug
    {
        /// <summary>Every line logged, with its level; the host and tests read it.</summary>
        public static readonly List<string> Lines = new List<string>();
        public static readonly Logger logger = new Logger();

        private static void Write(LogType level, object message)
        {
            string line = "[" + level + "] " + message;
            lock (Lines) Lines.Add(line);
            Console.WriteLine(line);
        }
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogException(Exception e) { Write(LogType.Exception, e); }
    }

    public class Logger
    {
        public bool logEnabled = true;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub, whatever the display; Unity reports the size of the
        /// actual screen or window.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8,
        Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public static class Application
    {
        /// <summary>The folder that holds the Assets folder (beside the game assembly).</summary>
        public static string Root = AppContext.BaseDirectory;
        /// <summary>
        /// Always LinuxEditor here, whatever the host runs on; Unity reports the platform the
        /// player or editor actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxEditor; } }
        public static string dataPath { get { return System.IO.Path.Combine(Root, "Assets"); } }
        public static string streamingAssetsPath { get { return System.IO.Path.Combine(dataPath, "StreamingAssets"); } }
        public static int targetFrameRate { get; set; }
        public static void Quit() { Engine.QuitRequested = true; Debug.Log("Application.Quit"); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    /// <summary>One finger or mouse and the keyboard, fed by the host through the Set* calls.</summary>
    public static class Input
    {
        private static bool _down;
        private static Vector3 _position, _lastPosition;
        private static TouchPhase _phase = TouchPhase.Ended;
        private static bool _touchLive;
        private static readonly HashSet<KeyCode> _keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get { return _position; } }
        /// <summary>
        /// Only the left button (0) can be down in this stub; Unity also reports the right (1) and
        /// middle (2) buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && _down; }
        public static int touchCount { get { return _touchLive ? 1 : 0; } }
        public static Touch GetTouch(int index)
        {
            if (!_touchLive || index != 0) throw new ArgumentException("Index out of bounds.");
            return new Touch { position = _position, deltaPosition = _position - _lastPosition, phase = _phase };
        }
        public static bool GetKeyDown(KeyCode key) { return _keysDown.Contains(key); }

        public static void SetPointer(Vector2 screen, bool down)
        {
            _lastPosition = _position;
            _position = screen;
            if (down && !_down) { _phase = TouchPhase.Began; _lastPosition = _position; }
            else if (down) _phase = TouchPhase.Moved;
            else if (_down) _phase = TouchPhase.Ended;
            _touchLive = down || _down;
            _down = down;
        }
        public static void PressKey(KeyCode key) { _keysDown.Add(key); }

        internal static void EndFrame()
        {
            _keysDown.Clear();
            if (_phase == TouchPhase.Ended) _touchLive = false;
            else if (_phase == TouchPhase.Began || _phase == TouchPhase.Moved) { _phase = TouchPhase.Stationary; _lastPosition = _position; }
        }
    }

    /// <summary>An orthographic camera looking down on the table (the y axis), centred on its position:
    /// screen x is world x, screen y is world z.</summary>
    public class Camera : Behaviour
    {
        private static Camera _main;
        public float orthographicSize = 5f;
        public bool orthographic = true;
        public static Camera main
        {
            get
            {
                if (!_main) _main = Object.FindObjectOfType<Camera>();
                return _main;
            }
            set { _main = value; }
        }
        /// <summary>
        /// Treats the camera as orthographic and looking straight down, whatever its rotation or
        /// orthographic flag, with p.z as depth below it; Unity projects through the camera's full
        /// transform and projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = orthographicSize * 2f / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y - p.z, c.z + (p.y - Screen.height / 2f) * unit);
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        public GUIStyle textField = new GUIStyle();
        public GUIStyle label = new GUIStyle();
    }

    /// <summary>Immediate-mode GUI: what OnGUI draws this frame is kept in Drawn.</summary>
    public static class GUI
    {
        public static readonly List<string> Drawn = new List<string>();
        private static readonly List<string> _drawing = new List<string>();
        public static Color color = Color.white;
        public static GUISkin skin = new GUISkin();

        internal static void BeginFrame() { _drawing.Clear(); }
        internal static void EndFrame()
        {
            Drawn.Clear();
            Drawn.AddRange(_drawing);
        }
        public static void Label(Rect position, string text) { _drawing.Add(text); }
        /// <summary>
        /// Returns the text unchanged, since no typing reaches it here; in Unity it returns the
        /// text as the user edited it.
        /// </summary>
        public static string TextField(Rect position, string text) { _drawing.Add(text); return text; }
    }
}
