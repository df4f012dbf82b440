// Stand-in for the Unity engine (and HDRP's light data), which these machines lack: only the
// members that the plug-in calls, with the least state that shows what was done to them.
using System;
using System.Collections.Generic;
using System.Linq;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> Live = new List<Object>();
        private string ownName;

        public virtual string name { get => ownName; set => ownName = value; }

        public static Il2CppArrayBase<T> FindObjectsOfType<T>() where T : Object => new Il2CppArrayBase<T>(Live.OfType<T>().ToArray());

        public static T FindObjectOfType<T>() where T : Object => Live.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unity's Destroy waits until the end of the frame, and Unity overloads == so that
        /// destroyed objects read as null; here the object only leaves Live at once and still
        /// compares non-null.
        /// </summary>
        public static void Destroy(Object obj) => Live.Remove(obj);
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Live.Add(this);
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Live.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0f, 0f, 0f);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public Vector2 center => new Vector2(x + width / 2f, y + height / 2f);
        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public class Light : Behaviour
    {
        public Color color;
        public float range;
        public float intensity;
    }

    public class Material : Object
    {
        public Color color;
    }

    public class MeshRenderer : Component
    {
        /// <summary>
        /// Unity's Renderer.materials is a property that hands out a new array of this renderer's
        /// own material instances; here it is a plain field holding whatever was stored.
        /// </summary>
        public Il2CppReferenceArray<Material> materials;
    }

    public class Texture2D : Object
    {
        private readonly Color[] pixels;
        public bool Applied;

        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public int width { get; }
        public int height { get; }
        public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; Applied = false; }
        public void Apply() => Applied = true;
    }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyle() { }
        /// <summary>
        /// Unity copies every setting of the other style; this stub copies only font size, font
        /// style, rich text and the normal background.
        /// </summary>
        public GUIStyle(GUIStyle other) { fontSize = other.fontSize; fontStyle = other.fontStyle; richText = other.richText; normal.background = other.normal.background; }
        public int fontSize;
        public FontStyle fontStyle;
        public bool richText;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle button = new GUIStyle();
        public GUIStyle toggle = new GUIStyle();
    }

    public enum KeyCode { None, Insert }

    public static class Input
    {
        internal static KeyCode Pressed;
        /// <summary>
        /// Unity's GetKeyDown is true only in the frame the key went down; this stub answers from
        /// Pressed alone, whatever frame it is.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == Pressed;
    }

    /// <summary>A control that GUI drew this frame: its kind (the GUI method's name), text and place.</summary>
    public record DrawnControl(string Kind, string Text, Rect Rect);

    /// <summary>
    /// Records each control it draws for the driver, and answers from the driver's input: a click
    /// inside a control presses a button, flips a toggle, types into a text field or moves a slider.
    /// </summary>
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static readonly List<DrawnControl> Drawn = new List<DrawnControl>();
        internal static Vector2? Click;
        internal static string Typed;

        private static bool Hit(string kind, string text, Rect rect)
        {
            Drawn.Add(new DrawnControl(kind, text, rect));
            return Click.HasValue && rect.Contains(Click.Value);
        }

        public static void Box(Rect rect, string text, GUIStyle style = null) => Hit(nameof(Box), text, rect);
        public static void Label(Rect rect, string text, GUIStyle style = null) => Hit(nameof(Label), text, rect);
        public static bool Button(Rect rect, string text, GUIStyle style = null) => Hit(nameof(Button), text, rect);
        public static bool Toggle(Rect rect, bool value, string text, GUIStyle style = null) => Hit(nameof(Toggle), text, rect) ? !value : value;
        public static string TextField(Rect rect, string text, GUIStyle style = null) => Hit(nameof(TextField), text, rect) && Typed != null ? Typed : text;

        public static float HorizontalSlider(Rect rect, float value, float leftValue, float rightValue, GUIStyle style = null)
            => Hit(nameof(HorizontalSlider), value.ToString(), rect) ? leftValue + (rightValue - leftValue) * (Click.Value.x - rect.x) / rect.width : value;
    }
}

namespace UnityEngine.Rendering.HighDefinition
{
    public class HDAdditionalLightData : UnityEngine.Behaviour
    {
        public UnityEngine.Color color;
        public float range;
        public float fadeDistance;
    }
}
