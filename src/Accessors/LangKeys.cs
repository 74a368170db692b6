/*
 * Loads the string table from the embedded resource LangKeys.txt once, when the class is first
 * used, into a map from id to text; Get, GetString and GetText are the same lookup.
 */
using System.Collections.Generic;
using System.IO;

namespace Accessors
{
    /// <summary>
    /// The game's string table (LangKeys.txt: id, tab, text), read under each of the names the scripts use.
    /// </summary>
    public static class LangKeys
    {
        static readonly Dictionary<int, string> Texts = Load();

        static Dictionary<int, string> Load()
        {
            Dictionary<int, string> texts = new Dictionary<int, string>();
            using (StreamReader reader = new StreamReader(typeof(LangKeys).Assembly.GetManifestResourceStream("LangKeys.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int tab = line.IndexOf('\t');
                    // Lines with no tab or with the tab first are skipped; a later line with the
                    // same id replaces the earlier one.
                    if (tab > 0)
                        texts[int.Parse(line.Substring(0, tab))] = line.Substring(tab + 1);
                }
            }
            return texts;
        }

        public static string Get(int id)
        {
            // An unknown id throws KeyNotFoundException.
            return Texts[id];
        }

        public static string GetString(int id)
        {
            return Get(id);
        }

        public static string GetText(int id)
        {
            return Get(id);
        }
    }
}
