using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using AldaRix.GameFramework.Logic;
using UnityEngine;

namespace UnityHost
{
    /// <summary>
    /// Builds the scene, plays frames and takes the player's input from stdin, one line at a time:
    /// wait SECONDS (the frames of that time, played in real time), click TEXT-OR-NAME[/NAME...],
    /// type NAME TEXT, select PART ID IDTYPE [Field=Value ...] (the player's choice in a part), move NAME X Y Z, quit. After each line it prints the screen: the scene's objects with
    /// their positions, and the texts the UI shows.
    /// </summary>
    public static class Program
    {
        const int UILayer = 5;

        public static void Main()
        {
            Scene.Build();
            Engine.Frame();
            Console.Write(Screen());
            string line;
            while (!UnityEngine.Application.isQuitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim() == "")
                    continue;
                if (!Input(line))
                    Console.WriteLine("? " + line);
                Console.Write(Screen());
            }
        }

        /// <summary>Plays one input line as the player would; false when it names nothing on the screen.</summary>
        public static bool Input(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string rest = line.Substring(line.IndexOf(words[0]) + words[0].Length).Trim();
            GameObject target = words.Length > 1 ? Find(rest) ?? Find(words[1]) : null;
            if (words[0] == "wait" && words.Length == 2)
            {
                // As Unity plays them: the frames of N seconds take N seconds, giving the network its time.
                float seconds = Number(words[1]);
                System.Diagnostics.Stopwatch played = System.Diagnostics.Stopwatch.StartNew();
                for (int frame = 1; frame * Engine.FrameTime < seconds + 1e-4f; frame++)
                {
                    Engine.Frame();
                    Thread.Sleep(Math.Max(1, (int)(frame * Engine.FrameTime * 1000 - played.ElapsedMilliseconds)));
                }
                return true;
            }
            if (words[0] == "click" && target != null)
            {
                UICamera.Notify(target, "OnPress", true);
                UICamera.Notify(target, "OnPress", false);
            }
            else if (words[0] == "click" && GUILayout.Click(rest))
            {
            }
            else if (words[0] == "type" && words.Length >= 2 && words[1].StartsWith("#") && int.TryParse(words[1].Substring(1), out int field))
                GUILayout.Type(field, rest.Substring(words[1].Length).Trim());
            else if (words[0] == "type" && target != null && target.GetComponent<UILabel>() != null)
                target.GetComponent<UILabel>().text = rest.Substring(words[1].Length).Trim();
            else if (words[0] == "select" && words.Length >= 4 && Select(words[1], words.Skip(2)))
            {
            }
            else if (words[0] == "move" && words.Length == 5 && target != null)
                target.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
            else
                return false;
            Engine.Frame();
            return true;
        }

        /// <summary>
        /// The player's choice in a part shown on the screen: raises the part's DPSelectedItem with ID, IDType and
        /// the other fields given as Field=Value (a list comma-separated).
        /// </summary>
        static bool Select(string part, System.Collections.Generic.IEnumerable<string> values)
        {
            Component shown = Engine.Roots.Where(r => r.layer != UILayer).SelectMany(Shown).SelectMany(t => t.gameObject.GetComponents<Component>())
                .LastOrDefault(c => c.GetType().Name == part);
            Delegate selected = shown == null ? null : shown.GetType().GetField("DPSelectedItem")?.GetValue(shown) as Delegate;
            if (selected == null)
                return false;
            DPSelectedItemEventArgs e = new DPSelectedItemEventArgs();
            foreach (string value in values.Select((v, i) => i == 0 ? "ID=" + v : i == 1 ? "IDType=" + v : v))
            {
                int equals = value.IndexOf('=');
                System.Reflection.FieldInfo field = equals < 0 ? null : typeof(DPSelectedItemEventArgs).GetField(value.Substring(0, equals));
                if (field == null)
                    return false;
                field.SetValue(e, Parse(value.Substring(equals + 1), field.FieldType));
            }
            try
            {
                selected.DynamicInvoke(shown, e);
            }
            catch (System.Reflection.TargetInvocationException error)
            {
                Debug.LogException(error.InnerException);
            }
            return true;
        }

        /// <summary>A typed value as the field's type: a number, a flag, a text, or a comma-separated list.</summary>
        static object Parse(string text, Type type)
        {
            if (type.IsArray)
            {
                string[] items = text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                Array list = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    list.SetValue(Parse(items[i], type.GetElementType()), i);
                return list;
            }
            return type == typeof(object) ? text : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        static float Number(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The last shown object with this text or name: the one on top. A path of names (YaBiaoBar/GIcon) walks
        /// down from a shown object to the one under it.
        /// </summary>
        static GameObject Find(string textOrName)
        {
            Transform[] shown = Engine.Roots.Where(r => r.layer != UILayer).SelectMany(Shown).ToArray();
            Transform found = shown.LastOrDefault(t => t.name == textOrName || Text(t) == textOrName);
            if (found != null)
                return found.gameObject;
            foreach (string name in textOrName.Split('/'))
            {
                found = shown.LastOrDefault(t => t.name == name || Text(t) == name);
                if (found == null)
                    return null;
                shown = Shown(found.gameObject).Skip(1).ToArray();
            }
            return found.gameObject;
        }

        static Transform[] Shown(GameObject root)
        {
            if (!root.activeSelf)
                return new Transform[0];
            return new[] { root.transform }.Concat(Enumerable.Range(0, root.transform.childCount)
                .SelectMany(i => Shown(root.transform.GetChild(i).gameObject))).ToArray();
        }

        static string Text(Transform t)
        {
            UILabel label = t.GetComponent<UILabel>();
            return label == null ? "" : label.text;
        }

        /// <summary>
        /// What the screen shows: each object by name with its position; under it, the texts of its UI. UI
        /// elements outside the scene's objects are not drawn (a canvas the game draws into an image).
        /// </summary>
        public static string Screen()
        {
            StringBuilder screen = new StringBuilder();
            screen.AppendFormat("== screen at {0:F2}s\n", Time.time);
            foreach (GameObject root in Engine.Roots.Where(r => r.layer != UILayer))
                Print(root.transform, "", screen);
            foreach (string drawn in GUILayout.Drawn)
                screen.AppendFormat("[{0}]\n", drawn);
            return screen.ToString();
        }

        static void Print(Transform t, string indent, StringBuilder screen)
        {
            if (!t.gameObject.activeSelf)
                return;
            if (t.gameObject.layer == UILayer)
            {
                foreach (Transform shown in Shown(t.gameObject).Where(s => Text(s) != ""))
                    screen.AppendFormat("{0}| {1}\n", indent, Text(shown));
                return;
            }
            screen.AppendFormat("{0}{1} {2}\n", indent, t.name, t.position);
            for (int i = 0; i < t.childCount; i++)
                Print(t.GetChild(i), indent + "  ", screen);
        }
    }
}
