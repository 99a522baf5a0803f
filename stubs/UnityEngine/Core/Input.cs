// Stand-in for the Unity engine: Input (no device; a host may inject touches, mouse, wheel and keys), Touch, TouchPhase, KeyCode, and the immediate-mode GUI kept plain.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
    public enum TouchType { Direct = 0, Indirect = 1, Stylus = 2 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public TouchType type { get; set; }
        public float pressure { get; set; }
        public float maximumPossiblePressure { get; set; }
        public float radius { get; set; }
        public float radiusVariance { get; set; }
        public float altitudeAngle { get; set; }
        public float azimuthAngle { get; set; }
    }

    public static class Input
    {
        static Touch[] s_Touches = new Touch[0];
        static Vector3 s_MousePosition;
        static Vector2 s_MouseScrollDelta;
        static readonly Dictionary<int, int> s_DownFrame = new Dictionary<int, int>();
        static readonly Dictionary<int, int> s_UpFrame = new Dictionary<int, int>();
        static readonly HashSet<int> s_Held = new HashSet<int>();

        // ---- host side: inject input for the coming frame ----
        public static void SetTouches(params Touch[] touches) { s_Touches = touches ?? new Touch[0]; }
        public static void SetMousePosition(Vector3 position) { s_MousePosition = position; }
        public static void SetMouseScrollDelta(Vector2 delta) { s_MouseScrollDelta = delta; }
        public static void SetMouseButton(int button, bool pressed) { SetKey(KeyCode.Mouse0 + button, pressed); }
        public static void SetKey(KeyCode key, bool pressed)
        {
            int k = (int)key;
            int frame = Time.frameCount + (EngineLoop.inFrame ? 0 : 1);
            if (pressed && s_Held.Add(k)) s_DownFrame[k] = frame;
            else if (!pressed && s_Held.Remove(k)) s_UpFrame[k] = frame;
        }

        // ---- script side ----
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= s_Touches.Length) throw new ArgumentException("Index out of bounds.");
            return s_Touches[index];
        }
        /// <summary>
        /// Always true here, whatever the device, while Unity reports whether the device supports
        /// touch.
        /// </summary>
        public static bool touchSupported { get { return true; } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        /// <summary>
        /// Always true here, while Unity reports whether a mouse is actually present.
        /// </summary>
        public static bool mousePresent { get { return true; } }
        public static Vector3 mousePosition { get { return s_MousePosition; } }
        public static Vector2 mouseScrollDelta { get { return s_MouseScrollDelta; } }
        public static Vector3 acceleration { get; set; }
        /// <summary>
        /// Always empty here, since no typed characters are recorded, while Unity gives the
        /// characters typed during the frame.
        /// </summary>
        public static string inputString { get { return string.Empty; } }
        public static bool anyKey { get { return s_Held.Count > 0; } }
        public static bool anyKeyDown
        {
            get
            {
                foreach (KeyValuePair<int, int> kv in s_DownFrame) if (kv.Value == Time.frameCount) return true;
                return false;
            }
        }
        public static IMECompositionMode imeCompositionMode { get; set; }
        public static string compositionString { get { return string.Empty; } }
        public static Vector2 compositionCursorPos { get; set; }

        public static bool GetKey(KeyCode key) { return s_Held.Contains((int)key); }
        public static bool GetKeyDown(KeyCode key) { int f; return s_DownFrame.TryGetValue((int)key, out f) && f == Time.frameCount; }
        public static bool GetKeyUp(KeyCode key) { int f; return s_UpFrame.TryGetValue((int)key, out f) && f == Time.frameCount; }
        public static bool GetKey(string name) { return GetKey(ParseKey(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(ParseKey(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(ParseKey(name)); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        /// <summary>
        /// Axes and virtual buttons read 0 or false for any name here. Unity returns their
        /// configured input and throws ArgumentException for names not set up in its input manager.
        /// </summary>
        public static float GetAxis(string axisName) { return 0f; }
        public static float GetAxisRaw(string axisName) { return 0f; }
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }
        public static void ResetInputAxes() { }

        static KeyCode ParseKey(string name)
        {
            if (string.IsNullOrEmpty(name)) return KeyCode.None;
            // An unknown key name yields KeyCode.None, so the string overloads of GetKey,
            // GetKeyDown and GetKeyUp return false, while Unity throws ArgumentException for an
            // unknown name.
            if (name.Length == 1 && char.IsLetterOrDigit(name[0])) return char.IsDigit(name[0]) ? KeyCode.Alpha0 + (name[0] - '0') : (KeyCode)char.ToLowerInvariant(name[0]);
            KeyCode k;
            return Enum.TryParse(name.Replace(" ", ""), true, out k) ? k : KeyCode.None;
        }
    }

    public enum IMECompositionMode { Auto = 0, On = 1, Off = 2 }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Percent = 37, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
        Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        LeftCurlyBracket = 123, Pipe = 124, RightCurlyBracket = 125, Tilde = 126, Delete = 127,
        Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263, Keypad8 = 264, Keypad9 = 265,
        KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269, KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293, F13 = 294, F14 = 295, F15 = 296,
        Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        RightCommand = 309, RightApple = 309, LeftCommand = 310, LeftApple = 310, LeftWindows = 311, RightWindows = 312, AltGr = 313,
        Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329,
        JoystickButton0 = 330, JoystickButton1 = 331, JoystickButton2 = 332, JoystickButton3 = 333, JoystickButton4 = 334, JoystickButton5 = 335,
        JoystickButton6 = 336, JoystickButton7 = 337, JoystickButton8 = 338, JoystickButton9 = 339, JoystickButton10 = 340, JoystickButton11 = 341,
        JoystickButton12 = 342, JoystickButton13 = 343, JoystickButton14 = 344, JoystickButton15 = 345, JoystickButton16 = 346, JoystickButton17 = 347,
        JoystickButton18 = 348, JoystickButton19 = 349
    }

    // Immediate-mode GUI: nothing is drawn and no button is ever pressed.
    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
        public Texture2D background { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyle() { normal = new GUIStyleState(); hover = new GUIStyleState(); active = new GUIStyleState(); }
        /// <summary>
        /// Only font size, normal text colour, alignment, word wrap, rich text and font style are
        /// copied here, while Unity's copy constructor copies the whole style, including the hover
        /// and active states and backgrounds.
        /// </summary>
        public GUIStyle(GUIStyle other) : this() { if (other != null) { fontSize = other.fontSize; normal.textColor = other.normal.textColor; alignment = other.alignment; wordWrap = other.wordWrap; richText = other.richText; fontStyle = other.fontStyle; } }
        public string name { get; set; }
        public GUIStyleState normal { get; set; }
        public GUIStyleState hover { get; set; }
        public GUIStyleState active { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public static GUIStyle none { get { return new GUIStyle(); } }
    }

    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static bool changed { get; set; }
        public static int depth { get; set; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static void Box(Rect position, string text) { }
        public static void Box(Rect position, string text, GUIStyle style) { }
        public static bool Button(Rect position, string text) { return false; }
        public static bool Button(Rect position, string text, GUIStyle style) { return false; }
        public static string TextField(Rect position, string text) { return text; }
        public static string TextArea(Rect position, string text) { return text; }
        public static bool Toggle(Rect position, bool value, string text) { return value; }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return false; }
        public static string TextField(string text, params GUILayoutOption[] options) { return text; }
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return value; }
        public static void Space(float pixels) { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
    }

    public sealed class GUILayoutOption { }
}
