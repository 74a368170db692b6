using System;
using System.Globalization;
using UnityEngine;

namespace UnityHost
{
    /// <summary>
    /// Builds the scene, plays frames and takes the player's input from stdin, one line at a time:
    /// wait SECONDS, move NAME X Y Z, quit. After each line it prints the screen.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Scene.Build();
            Engine.Frame();
            Print();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                if (words[0] == "quit")
                    return;
                if (words[0] == "wait" && words.Length == 2)
                    Engine.Run(Number(words[1]));
                else if (words[0] == "move" && words.Length == 5 && GameObject.Find(words[1]) != null)
                {
                    GameObject.Find(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                    Engine.Frame();
                }
                else
                    Console.WriteLine("? " + line);
                Print();
            }
        }

        static float Number(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>Each active object by name with its position, children under their parent.</summary>
        static void Print()
        {
            Console.WriteLine("== screen at {0:F2}s", Time.time);
            foreach (GameObject root in Engine.Roots)
                Print(root.transform, "");
        }

        static void Print(Transform t, string indent)
        {
            if (!t.gameObject.activeSelf)
                return;
            Console.WriteLine("{0}{1} {2}", indent, t.name, t.position);
            for (int i = 0; i < t.childCount; i++)
                Print(t.GetChild(i), indent + "  ");
        }
    }
}
