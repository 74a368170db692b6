using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using System.Collections.Generic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;

public enum iconType
{
    tequanIcon,
    caishuziIcon,
}

/// <summary>The activity icons of the activity menu (after its first seven entries).</summary>
public enum iconActive_ID
{
    SystemCountLoginInfo = 100,
    SystemCountMonthGoldLevel,
    FirstPage,
    SystemWelfareSignIn,
    FestivalsActivitySvrInfo,
    GiftActivity,
    PreferentialPackage,
    PromotionActivity,
    LevelBasedPackages,
    TurntableActivity,
    IDBangDing,
    WorldBeachVolleyballActivity,
    SummerOlympicsActivity,
    SummerOlympicsHoroscopeActivity,
    SummerOlympicsPromotionActivity,
    DailySignInActivity,
    YearEndPrayerActivity,
    SkyScrollActivity,
    FuliActivity,
    CaiShuziActivity,
    CaiDaXiaoActivity,
    SystemTequanHuodong,
    Activity_ReturnBusi,
}

public enum LMConstants
{
    DarkTip = 3,
}

/// <summary>The cross-server maps (balance rooms, PK and boss maps).</summary>
public enum ServerMapCode
{
    CWStartMap = 6000,
    CWPKMap = 6001,
    CWReadyMap = 6002,
    KFPVPRoomMap = 6010,
    KFPVPBossMap3 = 6013,
}

public enum GongNengIDs
{
    Alchemy,
    ShenShi,
    JueXing,
    ShenHunFuTi,
}

public enum BuildType
{
    NoneShow,
}

public enum RidePetUIType
{
    ZuoQi,
}

public enum ShenHunType
{
    FuTi,
}

public enum Marriage_Type
{
    Marriage_Type_QIUHUN,
}

/// <summary>The role's marriage: proposed or married.</summary>
public class MarriageData
{
    public int byMarrytype;
}

public static class SceneUIClassesGO
{
    public static bool IsTheScene(SceneUIClasses scene)
    {
        return Global.GetMapSceneUIClass() == scene;
    }
}

/// <summary>The icons at the top right: all of them, or the open ones only.</summary>
public class RightUpIconMgr
{
    private static readonly RightUpIconMgr instance = new RightUpIconMgr();
    public bool IsShowAll;

    public static RightUpIconMgr Instance()
    {
        return instance;
    }
}

/// <summary>The activities that are open, as the server tells them: the icons of the top box and of its tree.</summary>
public static class HuoDongCommonFlag
{
    public static readonly List<int> OpenTopIcons = new List<int>();
    public static readonly List<int> ActiveTreeActivities = new List<int>();

    public static List<int> GetTopIconBoxDownRightIconIsOpen()
    {
        return OpenTopIcons;
    }

    public static List<int> TopIconTreeActivityActivedLst()
    {
        return ActiveTreeActivities;
    }

    /// <summary>The server's answer: the open top icons and tree activities, each comma-separated.</summary>
    public static void SetOpen(string topIcons, string treeActivities)
    {
        OpenTopIcons.Clear();
        OpenTopIcons.AddRange(topIcons.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
        ActiveTreeActivities.Clear();
        ActiveTreeActivities.AddRange(treeActivities.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
    }
}

/// <summary>The preview of the functions the role's level opens next.</summary>
public static class GongnengYugaoMgr
{
    public static GongnengYugaoPart img;

    /// <summary>The function's image flies from the root to its place.</summary>
    public static void ReadyFlyingImgAnimation(AldaRix.GameEngine.SilverLight.Canvas root, int functionID)
    {
        PlayZone.GlobalPlayZone.ProcessImgAnimation(functionID);
    }
}

public static class UIHelper
{
    /// <summary>Calls back after the delay (seconds of game time).</summary>
    public static void DelayInvoke(float seconds, System.EventHandler callback)
    {
        PlayZone.GlobalPlayZone.StartCoroutine(DelayInvoker(seconds, callback));
    }

    private static System.Collections.IEnumerator DelayInvoker(float seconds, System.EventHandler callback)
    {
        yield return new WaitForSeconds(seconds);
        callback(null, System.EventArgs.Empty);
    }

    /// <summary>The role's model (its occupation's) under the 3D show: a placeholder object of its name.</summary>
    public static GameObject LoadRoleRes(Modal3DShow show, long settingFlags, int occupation, int subOccupation, string roleName,
        List<Server.Data.GoodsData> goods, object fashion, object wing, float scale, int layer, object callback, bool withWeapon)
    {
        GameObject model = new GameObject("RoleRes" + occupation);
        model.transform.SetParent(show.transform, false);
        return model;
    }

    /// <summary>The goods' model under the 3D show.</summary>
    public static GameObject LoadGoodsRes(Modal3DShow show, int goodsID, float size, float scale, int layer, string name, bool rotate)
    {
        GameObject model = new GameObject(name + goodsID);
        model.transform.SetParent(show.transform, false);
        return model;
    }

    /// <summary>Whether the function is open at the role's level (SystemParams: GongNeng_NAME); else the hint says from which.</summary>
    public static bool IsGongNengOpenedOrHint(GongNengIDs function, bool hint)
    {
        long level = ConfigSystemParam.GetSystemParamIntByName("GongNeng_" + function);
        if (Global.Data.roleData.Level >= level)
            return true;
        if (hint)
            Super.HintMainText(Server.Tools.StringUtil.substitute(Global.GetLang("{0}级开放"), level));
        return false;
    }
}

/// <summary>The rows of the game's tables.</summary>
public static class XMLCreater
{
    /// <summary>A camp: its home map in the camps' contest.</summary>
    public class MUComp
    {
        public int ID;
        public int MapCode;
    }

    public class MUAllCompLevel { }
    public class MUForceCraft { }
    public class MUForceCraftAll { }
    public class MUHuiGuiStore { }
    public class MUWeaponMasterInfo { }
}

/// <summary>The role's camp (ShiLi).</summary>
public static class ShiLiData
{
    public static void OpenShiLiWindow()
    {
        PlayZone.GlobalPlayZone.ShowShiLiWindow();
    }

    public static void ShowShiLiZhengDuo()
    {
        PlayZone.GlobalPlayZone.ShowShiLiZhengDuoWindow();
    }

    public static int GetSelfCompType()
    {
        return Global.Data.roleData.CompType;
    }

    /// <summary>The camp of the camps' table (Config/Comps), or null.</summary>
    public static XMLCreater.MUComp GetMUCompById(int compType)
    {
        XElement comp = XElement.Parse(((TextAsset)Resources.Load("Config/Comps")).text).Elements("Comp").FirstOrDefault(c => (int)c.Attribute("ID") == compType);
        return comp == null ? null : new XMLCreater.MUComp { ID = compType, MapCode = (int)comp.Attribute("MapCode") };
    }
}

/// <summary>The role's god soul (ShenHun): whether it is transformed.</summary>
public static class ShenHunData
{
    public static bool IsInBianShenState()
    {
        return Global.Data.roleData.BianShen;
    }
}

/// <summary>The video player: its view is the video window of the main screen.</summary>
public class VideoSystem
{
    private static readonly VideoSystem instance = new VideoSystem();

    public static VideoSystem GetInstance()
    {
        return instance;
    }

    public void CloseVideoView()
    {
        PlayZone.GlobalPlayZone.CloseShiPinPart();
    }
}

public enum PerformanceTypes
{
    HiUsage,
    LowUsage,
}

/// <summary>How much the game draws: the quality the settings chose.</summary>
public static class PerformanceCtrl
{
    public static PerformanceTypes PerformanceType { get; set; }
}
