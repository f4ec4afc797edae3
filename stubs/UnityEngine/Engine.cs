// Stand-in for Unity's engine (UnityEngine): the frame loop, input, time, screen, level loading, GUI
// drawing and resources, with only the members that the game's scripts and the console player call.
// Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The stand-in's driver, used by the console player: the live objects and one frame at a time.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static string requestedLevel;
        static Action<string> buildScene;
        static GUITexture hovered;

        /// <summary>What OnGUI drew in the last frame.</summary>
        public static readonly List<string> drawn = new List<string>();
        public static string loadedLevel;
        public static bool quit;

        public static IEnumerable<GameObject> liveObjects => objects.Where(g => g).ToList();

        /// <summary>Forgets every object and starts the game's clock, screen and input afresh.</summary>
        public static void Reset(int width, int height, Action<string> build)
        {
            foreach (GameObject g in objects) g.dead = true;
            objects.Clear();
            behaviours.Clear();
            doomed.Clear();
            drawn.Clear();
            requestedLevel = null;
            hovered = null;
            quit = false;
            Time.time = Time.levelStart = 0;
            Time.timeScale = 1;
            Screen.width = width;
            Screen.height = height;
            Input.Set(new Touch[0], Vector3.zero, false, "");
            buildScene = build;
        }

        /// <summary>A GameObject outside the scene, as a prefab asset is.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>Removes every object not kept by DontDestroyOnLoad, then builds the named scene.</summary>
        public static void Load(string name)
        {
            requestedLevel = null;
            foreach (GameObject g in objects)
                if (!Root(g).kept) g.dead = true;
            Sweep();
            loadedLevel = name;
            Time.levelStart = Time.time;
            buildScene(name);
        }

        public static void Frame(Touch[] touches, Vector3 mouse, bool fire1, string typed)
        {
            Input.Set(touches, mouse, fire1, typed);
            for (int i = 0; i < behaviours.Count; i++)
                if (!behaviours[i].started && behaviours[i])
                {
                    behaviours[i].started = true;
                    Send(behaviours[i], "Start");
                }
            // Only GUITextures are hit-tested, by their pixelInset against the mouse alone, and
            // the hit one with the greatest z gets OnMouseEnter and OnMouseExit; Unity sends these
            // for colliders too.
            GUITexture top = liveObjects.Select(g => g.GetComponent<GUITexture>())
                .Where(t => t && t.enabled && t.HitTest(mouse, null)).OrderBy(t => t.transform.position.z).LastOrDefault();
            if (top != hovered)
            {
                if (hovered) SendAll(hovered.gameObject, "OnMouseExit");
                hovered = top;
                if (top) SendAll(top.gameObject, "OnMouseEnter");
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b) Send(b, "Update");
            drawn.Clear();
            // OnGUI runs once a frame here, so drawn holds one pass; Unity calls it several times
            // a frame, once for each GUI event.
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b) Send(b, "OnGUI");
            Sweep();
            if (requestedLevel != null) Load(requestedLevel);
            Time.time += Time.deltaTime;
        }

        internal static void Send(MonoBehaviour b, string message)
        {
            try
            {
                b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the game goes on.
                Debug.LogError(e.InnerException);
            }
        }

        static void SendAll(GameObject g, string message)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray()) Send(b, message);
        }

        static GameObject Root(GameObject g) => g.transform.parent == null ? g : Root(g.transform.parent.gameObject);

        // Destroyed objects go at the end of the frame: a GameObject with its children, a component alone.
        static void Sweep()
        {
            foreach (Object o in doomed.ToArray())
            {
                o.dead = true;
                if (o is Component c) c.gameObject.components.Remove(c);
            }
            doomed.Clear();
            bool more = true;
            while (more)
            {
                more = false;
                foreach (GameObject g in objects)
                    if (!g.dead && g.transform.parent is Transform parent && parent.gameObject.dead) more = g.dead = true;
            }
            objects.RemoveAll(g => g.dead);
            behaviours.RemoveAll(b => b.destroyed);
        }
    }

    public enum TouchPhase { Began, Moved, Ended, Canceled }
    public enum KeyCode { LeftArrow, RightArrow }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Touch[] frameTouches;
        static Vector3 mouse;
        static bool fire1;
        internal static string typed;

        internal static void Set(Touch[] touches, Vector3 mousePosition, bool fire1Down, string text)
        {
            frameTouches = touches;
            mouse = mousePosition;
            fire1 = fire1Down;
            typed = text;
        }

        public static Touch[] touches => frameTouches;
        public static Vector3 mousePosition => mouse;
        public static bool GetButtonDown(string button) => button == "Fire1" && fire1;
        // The player has no keyboard: no key goes down.
        public static bool GetKeyDown(KeyCode key) => false;
    }

    public static class Time
    {
        internal static float levelStart;
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1;
        /// <summary>
        /// A fixed 1/60 s scaled by timeScale, so timeScale 0 stops Time.time; Unity's deltaTime
        /// measures the real last frame.
        /// </summary>
        public static float deltaTime => timeScale / 60f;
        public static float timeSinceLevelLoad => time - levelStart;
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 800;
        public static int height { get; internal set; } = 600;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.requestedLevel = name;
        public static bool isLoadingLevel => Engine.requestedLevel != null;
        public static void Quit() => Engine.quit = true;
    }

    public class GUI
    {
        /// <summary>
        /// Draws nothing: only the texture's name and the rectangle are noted in Engine.drawn.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image) => Engine.drawn.Add("texture " + image?.name + " " + position);

        public static string TextField(Rect position, string text, int maxLength)
        {
            // Each text field drawn in the frame gets the whole typed text appended and cut to
            // maxLength, unlike Unity, where only the focused field takes keys and edits at the
            // caret.
            text += Input.typed;
            if (text.Length > maxLength) text = text.Substring(0, maxLength);
            Engine.drawn.Add("text field \"" + text + "\" " + position);
            return text;
        }
    }

    public class GUIStyle { }

    public static class Resources
    {
        static readonly string[] kinds = { ".png", ".txt", ".ttf" };

        /// <summary>Reads Resources/path.png, .txt or .ttf beside the running assembly; null where there is none.</summary>
        public static Object Load(string path) =>
            kinds.Select(kind => Path.Combine(AppContext.BaseDirectory, "Resources", path + kind)).Where(File.Exists).Select(f => Read(f, path)).FirstOrDefault();

        public static Object[] LoadAll(string folder)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", folder);
            if (!Directory.Exists(dir)) return new Object[0];
            return Directory.GetFiles(dir).Where(f => kinds.Contains(Path.GetExtension(f))).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => Read(f, folder + "/" + Path.GetFileNameWithoutExtension(f))).ToArray();
        }

        // A loaded asset is named by its path.
        static Object Read(string file, string path)
        {
            switch (Path.GetExtension(file))
            {
                case ".png": return new Texture { name = path };
                case ".txt": return new TextAsset { name = path, text = File.ReadAllText(file) };
                default: return new Font { name = path };
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);
        public static float Round(float f) => (float)Math.Round(f);
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static int seed { set => generator = new System.Random(value); }
        public static int Range(int min, int max) => generator.Next(min, max);
    }
}
