// Stand-in for the Unity engine, plain and with no renderer: the value types, MonoBehaviour and the
// legacy Input and Event that the plug-in's window uses, and Engine, the host's handle on the frame
// loop: it runs a frame, takes a player's input for the next frame and keeps what the window drew.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public MonoBehaviour(IntPtr ptr) { }
    }

    public enum KeyCode
    {
        None, BackQuote, Insert, Home, End,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
    }

    public static class Input
    {
        internal static KeyCode? Down;

        /// <summary>True for the key pressed in this frame, during this frame only.</summary>
        public static bool GetKeyDown(KeyCode key) => Down == key;
    }

    public enum EventType { MouseDown, MouseUp, MouseDrag, KeyDown, Repaint, Used }

    public class Event
    {
        public Event(EventType type, Vector2 mousePosition)
        {
            this.type = type;
            this.mousePosition = mousePosition;
        }

        public static Event current { get; set; }

        public EventType type { get; set; }
        public Vector2 mousePosition { get; set; }

        public void Use() => type = EventType.Used;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new(0, 0, 0);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new() { w = 1 };
    }

    public struct Matrix4x4
    {
        public Vector3 position, scale;
        public Quaternion rotation;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new() { position = pos, rotation = q, scale = s };
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float x { get; set; }
        public float y { get; set; }
        public float width { get; set; }
        public float height { get; set; }

        public bool Contains(Vector2 point) =>
            point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new(1, 1, 1, 1);
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public enum HideFlags { None, HideAndDontSave }

    public class Texture2D
    {
        private readonly Color[] _pixels;
        private readonly int _width;

        public Texture2D(int width, int height)
        {
            _width = width;
            _pixels = new Color[width * height];
        }

        public HideFlags hideFlags { get; set; }

        public void SetPixel(int x, int y, Color color) => _pixels[y * _width + x] = color;

        /// <summary>Uploads the pixels to the graphics card; there is none here.</summary>
        public void Apply() { }
    }

    /// <summary>
    /// The host's handle on this engine: the components AddComponent made, a frame, the input for
    /// the next frame and what the last frame drew.
    /// </summary>
    public static class Engine
    {
        public static readonly List<MonoBehaviour> Components = new();

        /// <summary>What the last OnGUI pass drew, in draw order: a line a horizontal group, else a line a control.</summary>
        public static readonly List<string> Drawn = new();

        internal static Pass Current;
        private static readonly List<Pass> Pending = new();
        private static KeyCode? _key;

        internal sealed class Pass
        {
            public Event Event;
            public string Click, Shown, Typed;
            public int Nth, Seen;
            public bool Hit;
        }

        /// <summary>As the engine does: the IntPtr constructor, then Awake.</summary>
        internal static T Create<T>() where T : MonoBehaviour
        {
            var component = (T)Activator.CreateInstance(typeof(T), IntPtr.Zero);
            Components.Add(component);
            Send(component, "Awake");
            return component;
        }

        public static void PressKey(KeyCode key) => _key = key;

        /// <summary>Clicks the nth button (from 1) whose text holds the given text.</summary>
        public static void Click(string text, int nth = 1) =>
            Pending.Add(new Pass { Event = new Event(EventType.MouseUp, new Vector2(-1, -1)), Click = text, Nth = nth });

        /// <summary>Types text into the text field that shows the given text.</summary>
        public static void Type(string shown, string text) =>
            Pending.Add(new Pass { Event = new Event(EventType.KeyDown, new Vector2(-1, -1)), Shown = shown, Typed = text });

        public static void Mouse(EventType type, float x, float y) =>
            Pending.Add(new Pass { Event = new Event(type, new Vector2(x, y)) });

        /// <summary>
        /// One frame: Update on each component, then OnGUI once for each input event and once to
        /// repaint. False when a click or typing found no control to take it.
        /// </summary>
        public static bool Frame()
        {
            Input.Down = _key;
            _key = null;
            foreach (var component in Components.ToArray()) Send(component, "Update");
            var passes = new List<Pass>(Pending) { new() { Event = new Event(EventType.Repaint, new Vector2(-1, -1)) } };
            Pending.Clear();
            var taken = true;
            foreach (var pass in passes)
            {
                Current = pass;
                Event.current = pass.Event;
                Drawn.Clear();
                foreach (var component in Components.ToArray()) Send(component, "OnGUI");
                taken &= pass.Hit || (pass.Click ?? pass.Shown) == null;
            }
            Current = null;
            Event.current = null;
            Input.Down = null;
            return taken;
        }

        private static void Send(MonoBehaviour component, string message) =>
            component.GetType()
                .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)
                ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
