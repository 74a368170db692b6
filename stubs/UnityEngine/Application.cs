// Stand-in for the Unity engine (UnityEngine.dll): loading a scene, web requests of local files, and the
// immediate-mode GUI's layout calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>Builds the named scene: the host (the editor's part) sets it.</summary>
        public static Action<string> SceneBuilder;

        /// <summary>The host plays the game as a Linux player.</summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        /// <summary>Whether the game asked to quit: the host stops playing.</summary>
        public static bool isQuitting { get; private set; }

        public static void Quit()
        {
            isQuitting = true;
        }

        /// <summary>Destroys the scene's objects and builds the named scene.</summary>
        public static void LoadLevel(string name)
        {
            foreach (GameObject root in Engine.Roots)
                Object.Destroy(root);
            if (SceneBuilder != null)
                SceneBuilder(name);
        }
    }

    public class AsyncOperation : YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A request of a file beside the program (under Resources, its extension left out as Resources does): done at once.</summary>
    public class WWW
    {
        public WWW(string url)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", url.TrimStart('/'));
            if (!File.Exists(file) && Directory.Exists(Path.GetDirectoryName(file)))
                file = Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file) + ".*").FirstOrDefault() ?? file;
            if (File.Exists(file))
                bytes = File.ReadAllBytes(file);
            else
                error = "404 Not Found: " + url;
        }

        public string error { get; private set; }
        public byte[] bytes { get; private set; }
    }

    public class GUILayoutOption { }

    /// <summary>
    /// The immediate-mode GUI: what OnGUI draws this frame; a button is pressed on the frame after the player
    /// clicked its label.
    /// </summary>
    public static class GUILayout
    {
        static readonly List<string> drawn = new List<string>();
        static readonly HashSet<string> clicked = new HashSet<string>();
        static readonly Dictionary<int, string> typed = new Dictionary<int, string>();
        static int fields;

        /// <summary>A new frame draws the GUI again: its fields are numbered from 0 in the order drawn.</summary>
        internal static void BeginFrame()
        {
            drawn.Clear();
            fields = 0;
        }

        /// <summary>The player's typing into the field of that number: the field gives it back when drawn next.</summary>
        public static void Type(int field, string text)
        {
            typed[field] = text;
        }

        /// <summary>The labels of the buttons and fields drawn in the last frame.</summary>
        public static IEnumerable<string> Drawn { get { return drawn.ToArray(); } }

        /// <summary>The player's click on a drawn button's label; false when no such button was drawn.</summary>
        public static bool Click(string label)
        {
            return drawn.Contains(label) && clicked.Add(label);
        }

        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }

        public static void Label(string text, params GUILayoutOption[] options)
        {
            drawn.Add(text);
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            drawn.Add(text);
            return clicked.Remove(text);
        }

        public static string TextField(string text, params GUILayoutOption[] options)
        {
            return TextField(text, int.MaxValue, options);
        }

        public static string TextField(string text, int maxLength, params GUILayoutOption[] options)
        {
            int field = fields++;
            if (typed.TryGetValue(field, out string value))
            {
                typed.Remove(field);
                text = value;
            }
            drawn.Add("#" + field + ": " + text);
            return text.Length > maxLength ? text.Substring(0, maxLength) : text;
        }
    }
}
