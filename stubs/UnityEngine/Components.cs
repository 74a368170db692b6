// Stand-in for the Unity engine (UnityEngine.dll): cameras, renderers, shaders, colliders, particle systems,
// resources (blank placeholder art), player preferences and the web request type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float depth;

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
                    .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }
    }

    public class Material : Object
    {
        public int renderQueue = 2000;
    }

    public class Renderer : Component
    {
        Material instance;

        public Material material
        {
            get { return instance ?? (instance = new Material()); }
            set { instance = value; }
        }

        internal override void Reset() { instance = null; }
    }

    public static class Shader
    {
        static readonly List<string> ids = new List<string>();

        public static int PropertyToID(string name)
        {
            if (!ids.Contains(name))
                ids.Add(name);
            return ids.IndexOf(name);
        }

        /// <summary>The engine plays no graphics: the value reaches no shader.</summary>
        public static void SetGlobalMatrix(int nameID, Matrix4x4 value) { }
    }

    public class Collider : Component
    {
        public bool isTrigger;

        internal virtual bool Overlaps(Collider other) { return false; }
    }

    /// <summary>A box around the object's position; the stand-in ignores rotation and scale.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override bool Overlaps(Collider other)
        {
            BoxCollider box = other as BoxCollider;
            if (box == null)
                return false;
            Vector3 a = transform.position + center, b = box.transform.position + box.center;
            return Math.Abs(a.x - b.x) * 2 <= size.x + box.size.x && Math.Abs(a.y - b.y) * 2 <= size.y + box.size.y
                && Math.Abs(a.z - b.z) * 2 <= size.z + box.size.z;
        }
    }

    public class ParticleSystem : Component { }

    public class Texture : Object { }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class AudioClip : Object { }

    /// <summary>Plays no sound: it keeps the clip and whether it is playing.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }

    public static class Debug
    {
        /// <summary>The console is the program's screen: the log goes to stderr.</summary>
        public static void Log(object message) { Console.Error.WriteLine(message); }

        /// <summary>A script's exception: its message and stack.</summary>
        public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static AsyncOperation UnloadUnusedAssets()
        {
            cache.Clear();
            return new AsyncOperation();
        }

        /// <summary>Loads an asset from the Resources folder beside the program: a prefab is a blank game object.</summary>
        public static Object Load(string path)
        {
            Object asset;
            if (cache.TryGetValue(path, out asset))
                return asset;
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null)
                return null;
            string name = Path.GetFileName(path);
            switch (Path.GetExtension(file))
            {
                case ".prefab": asset = GameObject.Asset(name); break;
                case ".xml":
                case ".txt": asset = new TextAsset { text = File.ReadAllText(file) }; break;
                case ".mp3":
                case ".ogg": asset = new AudioClip(); break;
                default: asset = new Texture(); break;
            }
            asset.name = name;
            return cache[path] = asset;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
        }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static string GetString(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is string ? (string)v : "";
        }

        public static void SetString(string key, string value) { values[key] = value; }
    }

}

// Stand-ins for the NGUI widget scripts the game draws its UI with: a label renders text; the UI camera sends
// the mouse's press and click to the widget under it.
namespace UnityEngine
{
    public class UILabel : MonoBehaviour
    {
        public string text = "";
    }

    public class UICamera : MonoBehaviour
    {
        /// <summary>Sends a widget message (OnPress, OnClick ...) to the behaviours of the object.</summary>
        public static void Notify(GameObject go, string funcName, object obj)
        {
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
                if (b.Live)
                    Engine.Send(b, funcName, obj);
        }
    }
}
