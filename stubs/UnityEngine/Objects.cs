// Stand-in for Unity's engine (UnityEngine): objects, components and the values they hold, with only
// the members that the game's scripts and the console player call. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool dead;
        internal virtual bool destroyed => dead;

        // A destroyed object compares equal to null and is false, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o == null);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object o)
        {
            if (o) Engine.doomed.Add(o);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The clone is a bare object with the new name and the position only; Unity's copies
            // the original's components and children and takes the rotation, which is ignored
            // here.
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            return clone;
        }

        public static void DontDestroyOnLoad(Object o) => (o as GameObject ?? ((Component)o).gameObject).kept = true;

        /// <summary>
        /// Only components on scene objects are searched, so the prefabs made by Engine.Prefab,
        /// which are kept out of Engine.objects, are never returned, unlike Unity, whose version
        /// also returns assets.
        /// </summary>
        public static Object[] FindObjectsOfTypeIncludingAssets(Type type) =>
            Engine.objects.SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c) && c).ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { owner = this };
            Engine.objects.Add(this);
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                Engine.behaviours.Add(b);
                Engine.Send(b, "Awake");
            }
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault(c => c);

        public static GameObject Find(string name) => Engine.objects.LastOrDefault(g => g.name == name && g);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.tag == tag && g).ToArray();

        public override string ToString() => name + " (UnityEngine.GameObject)";
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal override bool destroyed => dead || owner.destroyed;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public GUITexture guiTexture => owner.GetComponent<GUITexture>();
        public override string name { get => owner.name; set => owner.name = value; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public static void print(object message) => Debug.Log(message);
    }

    public class AudioListener : Behaviour { }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Always null here, while Unity gives the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => null;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        // Screen pixels, origin bottom-left; a hidden texture is hit too.
        public bool HitTest(Vector3 p, Camera camera) =>
            p.x >= pixelInset.x && p.x < pixelInset.x + pixelInset.width && p.y >= pixelInset.y && p.y < pixelInset.y + pixelInset.height;
    }

    public class GUIText : Behaviour
    {
        public string text;
        public Font font;
        public Material material = new Material();
        public FontStyle fontStyle;
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Texture : Object { }
    public class Font : Object { }
    public class TextAsset : Object
    {
        public string text;
    }

    public enum FontStyle { Normal }

    public class Transform : Component
    {
        Transform parentTransform;
        Vector3 local, scale = new Vector3(1, 1, 1);
        float localAngle;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                float angle = eulerAngles.z;
                parentTransform = value;
                position = p;
                eulerAngles = new Vector3(0, 0, angle);
            }
        }

        // A child moves and turns with its parent; only turns about z are kept.
        public Vector3 position
        {
            get
            {
                if (parentTransform == null) return local;
                Vector3 o = parentTransform.position;
                double r = parentTransform.eulerAngles.z * Math.PI / 180;
                return new Vector3(o.x + (float)(local.x * Math.Cos(r) - local.y * Math.Sin(r)),
                    o.y + (float)(local.x * Math.Sin(r) + local.y * Math.Cos(r)), o.z + local.z);
            }
            set
            {
                if (parentTransform == null) { local = value; return; }
                Vector3 o = parentTransform.position;
                double r = -parentTransform.eulerAngles.z * Math.PI / 180;
                float x = value.x - o.x, y = value.y - o.y;
                local = new Vector3((float)(x * Math.Cos(r) - y * Math.Sin(r)), (float)(x * Math.Sin(r) + y * Math.Cos(r)), value.z - o.z);
            }
        }

        public Vector3 eulerAngles
        {
            get => new Vector3(0, 0, ((localAngle + (parentTransform == null ? 0 : parentTransform.eulerAngles.z)) % 360 + 360) % 360);
            set => localAngle = value.z - (parentTransform == null ? 0 : parentTransform.eulerAngles.z);
        }

        /// <summary>
        /// The same empty value whatever the angle, unlike Unity, whose rotation follows the
        /// transform.
        /// </summary>
        public Quaternion rotation => new Quaternion();
        /// <summary>
        /// Only stored: unlike Unity, the scale doesn't change where children sit.
        /// </summary>
        public Vector3 localScale { get => scale; set => scale = value; }

        /// <summary>
        /// x and y are dropped, unlike Unity, which turns about all three axes.
        /// </summary>
        public void Rotate(float x, float y, float z) => localAngle = ((localAngle + z) % 360 + 360) % 360;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color blue => new Color(0, 0, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);
        public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }
}
