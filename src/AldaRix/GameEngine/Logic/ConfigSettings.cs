/*
 * Looks up map rows in the Config/Maps asset and derives a map's name and music file from them.
 * The asset is parsed once, on the first lookup, and kept in a static field, so later calls read
 * that same tree.
 */
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// The game's config tables, read from the XML files under Resources/Config.
    /// </summary>
    public static class ConfigSettings
    {
        private static XElement maps;

        /// <summary>The row of the map with this code, or null.</summary>
        public static XElement GetMapXml(int mapCode)
        {
            if (maps == null)
                maps = XElement.Parse(((TextAsset)Resources.Load("Config/Maps")).text);
            // Each Map row must carry a Code attribute, since the int cast of a missing attribute
            // throws.
            return maps.Elements("Map").FirstOrDefault(m => (int)m.Attribute("Code") == mapCode);
        }

        public static string GetMapNameByCode(int mapCode, bool showCode = false)
        {
            XElement map = GetMapXml(mapCode);
            string name = map == null ? string.Empty : (string)map.Attribute("Name");
            // With showCode, map 5 named "Town" gives "Town(5)", and an unknown map gives "(5)".
            return showCode ? name + "(" + mapCode + ")" : name;
        }

        public static string GetMapNameByCodeEx(int mapCode, bool showCode)
        {
            return GetMapNameByCode(mapCode, showCode);
        }

        public static string GetMapMusicFileByCode(int mapCode, bool defaultIfNone)
        {
            XElement map = GetMapXml(mapCode);
            string music = map == null ? null : (string)map.Attribute("Music");
            // A map without Music gives map 0's music when defaultIfNone is set, otherwise an
            // empty string.
            return music ?? (defaultIfNone ? (string)GetMapXml(0).Attribute("Music") : string.Empty);
        }
    }
}
