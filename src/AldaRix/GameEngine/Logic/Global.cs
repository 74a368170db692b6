using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using AldaRix.GameEngine.Audio;
using AldaRix.GameEngine.SilverLight;
using UnityEngine;

namespace AldaRix.GameEngine.Logic
{
    public static partial class Global
    {
        private static long StartLocalTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
        private static XElement settings;

        /// <summary>
        /// The local time in milliseconds, advanced by the engine's clock since the game started.
        /// </summary>
        public static long GetCorrectLocalTime()
        {
            return StartLocalTime + (long)(Time.realtimeSinceStartup * 1000);
        }

        /// <summary>The server's answer to the time sync: the local time goes on from the server's.</summary>
        public static void SetCorrectLocalTime(long serverTime)
        {
            StartLocalTime += serverTime - GetCorrectLocalTime();
        }

        /// <summary>The game's data: the role, its settings and the screens it is on.</summary>
        public static GData Data = new GData();

        public static Canvas GlobalMainWindow;

        /// <summary>The camera the UI is drawn with.</summary>
        public static Camera UICamera;

        public static readonly BackgroundAudio BackgroundSound = new BackgroundAudio();

        public static BackgroundAudio BackgroundAudio43D
        {
            get { return BackgroundSound; }
        }

        /// <summary>How many goods the role's bag holds.</summary>
        public const int MaxBagGoodsCount = 100;

        public static List<string> FilterWords = new List<string>();

        private static Dictionary<string, string> langTexts;

        /// <summary>
        /// The game has one language: a text is its own translation; a key of the language file
        /// (Resources/Config/Lang.xml) gives its text.
        /// </summary>
        public static string GetLang(string text)
        {
            if (langTexts == null)
                langTexts = GetGameResXml("Lang.xml").Elements("Text").ToDictionary(t => (string)t.Attribute("Key"), t => t.Value);
            string translated;
            return text != null && langTexts.TryGetValue(text, out translated) ? translated : text;
        }

        /// <summary>A value of the game's settings file (Resources/Settings.xml beside the program).</summary>
        public static string GetSetting(string name)
        {
            if (settings == null)
                settings = XElement.Parse(((TextAsset)Resources.Load("Settings")).text);
            return (string)settings.Attribute(name) ?? string.Empty;
        }

        public static string GetLoginMode()
        {
            return GetSetting("LoginMode");
        }

        /// <summary>The words that names and chat may not hold.</summary>
        public static void InitFilterFields()
        {
            FilterWords = new List<string>(GetSetting("FilterWords").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public static string StringReplaceAll(string text, string oldValue, string newValue)
        {
            return text.Replace(oldValue, newValue);
        }

        /// <summary>The path of a game file under the game's resources.</summary>
        public static string WebPath(string file)
        {
            return Path.ChangeExtension(file, null);
        }

        /// <summary>Whether the bag has room for the goods.</summary>
        public static bool CanAddGoods(int goodsID, int count, int binding, string endTime, bool canUseOld)
        {
            return Data.roleData.GoodsDataList.FindAll(g => g.Using == 0).Count < MaxBagGoodsCount;
        }

        public static void SaveSystemSettings()
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(SystemSettings)).Serialize(writer, Data.SysSetting);
            PlayerPrefs.SetString("SysSetting", writer.ToString());
        }

        public static void SaveZhuanShengPromptingSettings()
        {
            PlayerPrefs.SetInt("DontPromptingZhuanSheng", Data.ZSPSetting.DontPromptingZhuanSheng ? 1 : 0);
        }

        public static void LoadSystemSettings()
        {
            string saved = PlayerPrefs.GetString("SysSetting");
            Data.SysSetting = saved == "" ? new SystemSettings()
                : (SystemSettings)new XmlSerializer(typeof(SystemSettings)).Deserialize(new StringReader(saved));
        }
    }
}
