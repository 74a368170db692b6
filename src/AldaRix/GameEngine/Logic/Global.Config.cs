using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AldaRix.Drawing;
using AldaRix.GameEngine.Decoration;
using Server.Data;
using AldaRix.GameEngine.SilverLight;
using UnityEngine;

namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// The game's data files (Resources/Config), the map table's checks and the game's images.
    /// </summary>
    public static partial class Global
    {
        private static readonly Dictionary<string, XElement> xmlFiles = new Dictionary<string, XElement>();

        /// <summary>A data file of the game (Resources/Config/NAME.xml), or null.</summary>
        public static XElement GetGameResXml(string name)
        {
            XElement xml;
            if (!xmlFiles.TryGetValue(name, out xml))
            {
                TextAsset file = Resources.Load("Config/" + System.IO.Path.GetFileNameWithoutExtension(name)) as TextAsset;
                xml = xmlFiles[name] = file == null ? null : XElement.Parse(file.text);
            }
            return xml;
        }

        public static void ClearGameResXml()
        {
            xmlFiles.Clear();
        }

        public static XElement GetIsolateResXml(string name)
        {
            return GetGameResXml(name);
        }

        public static List<XElement> GetXElementList(XElement xml, string name)
        {
            return xml.Elements(name).ToList();
        }

        public static XElement GetXElement(XElement xml, string name, string attribute, string value)
        {
            return xml.Elements(name).FirstOrDefault(e => (string)e.Attribute(attribute) == value);
        }

        public static string GetXElementAttributeStr(XElement xml, string attribute)
        {
            return (string)xml.Attribute(attribute) ?? string.Empty;
        }

        public static int GetXElementAttributeInt(XElement xml, string attribute)
        {
            return SafeConvertToInt32(GetXElementAttributeStr(xml, attribute));
        }

        /// <summary>The scene class of the map (the role's map by default).</summary>
        public static SceneUIClasses GetMapSceneUIClass(int mapCode = -1)
        {
            XElement map = ConfigSettings.GetMapXml(mapCode == -1 ? Data.roleData.MapCode : mapCode);
            string type = map == null ? null : (string)map.Attribute("SceneType");
            return type == null ? SceneUIClasses.Normal : (SceneUIClasses)Enum.Parse(typeof(SceneUIClasses), type);
        }

        public static bool IsMingJieMap(int mapCode)
        {
            return GetMapSceneUIClass(mapCode) == SceneUIClasses.MingJie;
        }

        public static bool IsInMingJieMap()
        {
            return IsMingJieMap(Data.roleData.MapCode);
        }

        public static bool IsGuMuMap(int mapCode)
        {
            return GetMapSceneUIClass(mapCode) == SceneUIClasses.GuMu;
        }

        public static bool IsInGuMuMap()
        {
            return IsGuMuMap(Data.roleData.MapCode);
        }

        public static bool IsBattleMap()
        {
            return GetMapSceneUIClass() == SceneUIClasses.Battle;
        }

        public static bool IsInArenaBattleMap()
        {
            return GetMapSceneUIClass() == SceneUIClasses.ArenaBattle;
        }

        /// <summary>Whether the role is on a map of the camps' contest (ShiLi ZhengBa).</summary>
        public static bool IsInShiLiZhengBaMap()
        {
            return GetMapSceneUIClass() == SceneUIClasses.Comp;
        }

        public static int GetVIPLeve()
        {
            return Data.roleData.VIPLevel;
        }

        /// <summary>A locked screen size plays in a window; else the game fills the screen.</summary>
        public static void ApplyScreenSizeSetting()
        {
            Screen.fullScreen = !Data.SysSetting.ScreenLockSize;
        }

        public static bool IsInZhanMengLianSaiCompetetionMap()
        {
            return GetMapSceneUIClass() == SceneUIClasses.ZhanMengLianSaiBiSai;
        }

        /// <summary>Whether the scene is one of the cross-server activities'.</summary>
        public static bool IsKuaFuHuoDongMapSceneUIClass(SceneUIClasses scene)
        {
            return scene == SceneUIClasses.KuaFuMap || scene == SceneUIClasses.CompBattle || scene == SceneUIClasses.KuaFuPlunderBattle
                || scene == SceneUIClasses.ZhanMengLianSaiBiSai;
        }

        /// <summary>Whether the role is on a cross-server activity's map, where this is not allowed (the hint tells).</summary>
        public static bool IsOperateUnPermitInKuaFuMapCheck(bool hint, bool quiet = false)
        {
            bool unpermitted = IsKuaFuHuoDongMapSceneUIClass(GetMapSceneUIClass());
            if (unpermitted && hint && !quiet)
                AldaRix.GameFramework.Logic.Super.HintMainText(GetLang("该地图不允许操作"));
            return unpermitted;
        }

        public static bool RoleHaveArmyGroup()
        {
            return Data.roleData.JunTuanID > 0;
        }

        public static bool IsInKuaFuPlunderBattleMap()
        {
            return GetMapSceneUIClass() == SceneUIClasses.KuaFuPlunderBattle;
        }

        /// <summary>Whether the role watches a competition.</summary>
        public static bool IsCompetitionGuanKan { get; set; }

        /// <summary>The kill-streak marks shown in the cross-server kill streak.</summary>
        public static readonly List<object> listLianShaObject = new List<object>();

        public static string GetCurrentMapName()
        {
            return ConfigSettings.GetMapNameByCode(Data.roleData.MapCode);
        }

        /// <summary>The dungeon map's time limit in minutes (0: none).</summary>
        public static double GetCurrentFuBenMapLimitTimeMinutes()
        {
            XElement map = ConfigSettings.GetMapXml(Data.roleData.MapCode);
            return map == null ? 0 : SafeConvertToInt32((string)map.Attribute("LimitMinutes"));
        }

        /// <summary>Whether the dungeon is still within its time limit, so its awards can be had.</summary>
        public static bool CanGetFuBenMapAwards()
        {
            double limit = GetCurrentFuBenMapLimitTimeMinutes();
            return limit <= 0 || GetCorrectLocalTime() - Data.FuBenBeginTicks <= limit * 60000;
        }

        /// <summary>The map code of an NPC's or monster's place.</summary>
        public static int GetNPCOrMonsterMapCodeByID(int mapCode)
        {
            return mapCode;
        }

        public static XElement GetYaBiaoXmlNodeByID(int yaBiaoID)
        {
            return GetXElement(GetGameResXml("YaBiao.xml"), "YaBiao", "ID", yaBiaoID.ToString());
        }

        /// <summary>The skill the occupation learns from the book (Magics.xml BookID), or -1.</summary>
        public static int GetSkillIDByBook(int occupation, int bookID)
        {
            XElement skill = GetGameResXml("Magics.xml").Elements("Magic").FirstOrDefault(m =>
                GetXElementAttributeInt(m, "BookID") == bookID && GetXElementAttributeInt(m, "Occupation") == occupation);
            return skill == null ? -1 : GetXElementAttributeInt(skill, "ID");
        }

        /// <summary>The chat colour of goods of that enhancement quality.</summary>
        public static uint GetEnchanceColor(int quality)
        {
            uint[] colors = { 0xffffff, 0x00ff00, 0x0096ff, 0xc800ff, 0xff9600 };
            return colors[Math.Max(0, Math.Min(quality, colors.Length - 1))];
        }

        public static bool IsAutoFighting()
        {
            return Data.GlobalPlayZone.AutoPlaying;
        }

        /// <summary>The role's money of that type (8: the leaderboard's wealth).</summary>
        public static long GetRoleOwnNumByMoneyType(int moneyType)
        {
            long money;
            return Data.roleData.MoneyDict.TryGetValue(moneyType, out money) ? money : 0;
        }

        /// <summary>The game's events (a panel to open), to whoever listens.</summary>
        public static readonly EventDispatcher GlobalEventDispatcher = new EventDispatcher();

        /// <summary>Whether the user has a second password: 0 none, 1 set.</summary>
        public static int HasSecondPassword
        {
            get { return Data.SecondPassword == null ? 0 : 1; }
        }

        public static string FormatRoleNameByChat(Server.Data.RoleData role)
        {
            return role == null ? string.Empty : role.RoleName;
        }

        public static Server.Data.FriendData FindFriendData(string roleName)
        {
            return Data.FriendDataList.FirstOrDefault(f => f.OtherRoleName == roleName);
        }

        public static MagicInfoVO GetSkillXmlNode(int skillID)
        {
            XElement skill = GetXElement(GetGameResXml("Magics.xml"), "Magic", "ID", skillID.ToString());
            return skill == null ? null : new MagicInfoVO { ID = skillID, MagicType = GetXElementAttributeInt(skill, "MagicType") };
        }

        /// <summary>The next war of that name (Resources/Config/Wars.xml): "weekday HH:MM".</summary>
        private static string GetNextWarDateTime(string war)
        {
            XElement row = GetXElement(GetGameResXml("Wars.xml"), "War", "Name", war);
            string time = GetXElementAttributeStr(row, "Time");
            DateTime now = DateTime.Now;
            int[] days = GetXElementAttributeStr(row, "Days").Split(',').Select(int.Parse).ToArray();
            for (int i = 0; i < 8; i++)
            {
                DateTime day = now.Date.AddDays(i);
                if (days.Contains((int)day.DayOfWeek) && day + TimeSpan.Parse(time) > now)
                    return GetWeekNums((int)day.DayOfWeek) + " " + time;
            }
            return GetWeekNums((int)now.DayOfWeek) + " " + time;
        }

        public static string GetNextHuangChengZhanDateTime()
        {
            return GetNextWarDateTime("HuangChengZhan");
        }

        public static string GetNextLingDiZhanDateTime()
        {
            return GetNextWarDateTime("LingDiZhan");
        }

        public static string GetWeekNums(int dayOfWeek)
        {
            return new[] { GetLang("周日"), GetLang("周一"), GetLang("周二"), GetLang("周三"), GetLang("周四"), GetLang("周五"), GetLang("周六") }[dayOfWeek];
        }

        public static string GetUTF8StringFromBytes(byte[] bytes)
        {
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>The address of an image of the game's resources.</summary>
        public static string GetGameResImageURL(string name)
        {
            return "Images/" + name;
        }

        /// <summary>The first goods of the list of that category, worn (using 1) or not (0).</summary>
        public static GoodsData GetGoodsDataByCatetoriy(List<GoodsData> goodsList, int category, int usingFlag)
        {
            return goodsList.FirstOrDefault(g => g.Using == usingFlag && ConfigGoods.GetGoodVO(g.GoodsID)?.Categoriy == category);
        }

        /// <summary>The emblems' levels and stars by ID (Config/SystemParams: Emblem_ID = level,star).</summary>
        public static Dictionary<int, EmblemStarVO> m_DicStar = new Dictionary<int, EmblemStarVO>();

        public static Dictionary<int, EmblemStarVO> AddDicEmblemStart()
        {
            return GetGameResXml("SystemParams.xml").Elements("Param").Where(p => ((string)p.Attribute("Name")).StartsWith("Emblem_"))
                .Select(p => new { ID = int.Parse(((string)p.Attribute("Name")).Substring(7)), V = ((string)p.Attribute("Value")).Split(',') })
                .ToDictionary(e => e.ID, e => new EmblemStarVO { ID = e.ID, EmblemLevel = int.Parse(e.V[0]), EmblemStar = int.Parse(e.V[1]) });
        }

        /// <summary>A decoration of that ID put on the main screen at the position (a UI one on the UI's layer).</summary>
        public static GDecoration GetDecoration(int decoID, GDecorationTypes type, Point pos, bool autoDestroy, object owner, int loops = -1, int layer = 0)
        {
            GDecoration decoration = U3DUtils.NEW<GDecoration>();
            decoration.Name = "Decoration" + decoID;
            decoration.gameObject.layer = layer;
            Canvas.SetLeft(decoration, pos.X / 100.0);
            Canvas.SetTop(decoration, pos.Y / 100.0);
            Data.GlobalPlayZone.Root.Children.Add(decoration);
            return decoration;
        }

        /// <summary>A monster's hit on the role: the damage shows.</summary>
        public static void BattleHandleEx(GSprite attacker, int skillID, double damage, double life, int type)
        {
            AldaRix.GameFramework.Logic.Super.HintMainText(GetLang("受到伤害") + (int)damage);
        }

        /// <summary>The sprite of that name.</summary>
        public static GSprite FindSprite(string name)
        {
            return new GSprite();
        }

        /// <summary>The role's sprite of that kind.</summary>
        public static GSprite FindSprite(ObjectType type)
        {
            return new GSprite();
        }

        /// <summary>An image of the game's resources: the art is a blank placeholder of its name.</summary>
        public static BitmapData GetGameResImage(string name)
        {
            return new BitmapData(0, 0);
        }

        public static BitmapData GetGameResImage(int id)
        {
            return GetGameResImage(id.ToString());
        }

        public static BitmapData GetLoginResImage(string name)
        {
            return GetGameResImage(name);
        }
    }

    /// <summary>A skill of the skill table.</summary>
    public class MagicInfoVO
    {
        public int ID;
        public int MagicType;
    }
}
