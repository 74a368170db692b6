using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AldaRix.Drawing;
using AldaRix.GameEngine.Decoration;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;
using UnityEngine;

/// <summary>
/// Only NPC is acted on here: ProcessNpcClickOnStart ignores the other kinds.
/// </summary>
public enum GSpriteTypes
{
    Leader,
    Other,
    NPC,
}

/// <summary>A sprite of the map the player clicked: its role ID, its NPC (extension) ID and its kind.</summary>
public class SpriteNotifyEventArgs : EventArgs
{
    public int RoleID;
    public int ExtensionID;
    public GSpriteTypes SpriteType;
}

/// <summary>
/// The GM (debug) panel: F1 opens it, and while it is open the main screen draws each of its actions every frame
/// (PlayZone.DebugTests.cs then DebugTools.cs, in the order of their files, and DebugFilters.cs hold them); the values typed into its fields are kept here.
/// </summary>
public partial class PlayZone
{
    /// <summary>
    /// Cleared by off(), which many panel buttons call. OnGUI checks it again between actions, so a
    /// button that closes the panel stops the later actions from drawing in that same pass.
    /// </summary>
    private bool showMenu;
    private DebugMenuActions debugMenu;
    private Action<string[]>[] debugActions;
    /// <summary>
    /// The text typed into the panel, kept as strings and parsed only when used. npcID falls back
    /// to 0 or to 13 when it is not a number.
    /// </summary>
    public string SetLevelZhuanSheng = "0", SetLevelLevel = "", SetLevelPoint = "", SetToTaskID = "", npcID = "", mapID = "";
    public string DecoID = "", UIDecoID = "", activeHelpID = "", GonegNengID = "";
    public int nSetToTaskID = -1;
    private SystemWizardPartMU _SystemWizardPart;
    private Modal3DShow RoleModal;
    private GSprite roleSprite;
    /// <summary>
    /// Only grows. It numbers the added roles' names and places each one 40 units right of the
    /// previous one.
    /// </summary>
    private int addedRoles;

    private QuickBar GameCtrlBar
    {
        get { return MainQuickBar; }
    }

    /// <summary>F1: opens or closes the GM panel.</summary>
    public void OnF1()
    {
        showMenu = !showMenu;
    }

    public void off()
    {
        showMenu = false;
    }

    private void OnGUI()
    {
        if (!showMenu)
            return;
        // The list is built on the first draw and reused. Every instance method declared in
        // DebugMenuActions that returns void and takes exactly one string[] becomes an action, so
        // a new method of that shape is drawn with no other change. Reflection returns methods in
        // no set order. Ordering by metadata token keeps the same order on every pass, and
        // GUILayout needs that between its layout and repaint passes.
        if (debugMenu == null)
        {
            debugMenu = new DebugMenuActions { Owner = this };
            debugActions = typeof(DebugMenuActions).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(m => m.ReturnType == typeof(void) && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(string[]) }))
                .OrderBy(m => m.MetadataToken).Select(m => (Action<string[]>)Delegate.CreateDelegate(typeof(Action<string[]>), debugMenu, m)).ToArray();
        }
        // These two are drawn before the actions and are not rechecked against showMenu.
        DrawLuoLanChengZhuButton(null);
        DrawCheatPanel(null);
        // Each action gets null for its argument.
        foreach (Action<string[]> action in debugActions)
            if (showMenu)
                action(null);
        if (showMenu)
            DrawGoodsCategoryPanel();
    }

    public string GoodsCategory = "", GoodsNamePart = "";
    private string goodsOfCategory = "";

    /// <summary>The goods table's goods of the category typed, and of the name part typed if any (PlayZone.DebugFilters.cs).</summary>
    private void DrawGoodsCategoryPanel()
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(Global.GetLang("物品分类"));
        GoodsCategory = GUILayout.TextField(GoodsCategory, 4);
        GoodsNamePart = GUILayout.TextField(GoodsNamePart, 20);
        if (GUILayout.Button(Global.GetLang("查找物品")))
        {
            CategoryNameFilter filter = new CategoryNameFilter { Category = Global.SafeConvertToInt32(GoodsCategory), NameCapture = new NameCapture { NamePart = GoodsNamePart } };
            // With no name part typed, only the category is compared.
            Func<KeyValuePair<int, GoodVO>, bool> matches = GoodsNamePart == "" ? new CategoryFilter { Category = filter.Category }.MatchesCategory : (Func<KeyValuePair<int, GoodVO>, bool>)filter.MatchesCategoryAndName;
            // Recomputed only when the button is clicked, so the label keeps the last search. It
            // is empty when nothing matches.
            goodsOfCategory = string.Join(",", ConfigGoods.GetAllGoods().Where(matches).Select(g => g.Value.ResName).ToArray());
        }
        GUILayout.Label(goodsOfCategory);
        GUILayout.EndHorizontal();
    }

    /// <summary>A GM command, sent as the role's chat.</summary>
    public void SendGmMsg(string gmStr)
    {
        GameInstance.Game.SpriteSendGmMsg(gmStr);
    }

    public string GetFormatRoleName(RoleData role)
    {
        return Global.FormatRoleNameByChat(role);
    }

    public void GMGetGoodsByID(int goodsID, int count, int binding, int level, int appLev, int luck, int excellence)
    {
        // Sent as a chat GM command: the role's formatted name, then goods ID, count, binding,
        // level, appLev, luck and excellence, in that order.
        SendGmMsg(string.Format("@legend {0} additem {1} {2} {3} {4} {5} {6} {7}", GetFormatRoleName(Global.Data.roleData), goodsID, count, binding, level, appLev, luck, excellence));
    }

    /// <summary>Several goods (IDs split by ',') dropped as a pack beside the role (offset in map units).</summary>
    public void GMGetPackedGoodsByIDs(string goodsIDs, int count, int level, int appLev, int luck, int excellence, int offsetX, int offsetY)
    {
        // One dropitem command per ID. Empty entries are skipped, so "10,,11," sends two. IDs go
        // as typed, unparsed. The drop point is the role's position plus the offset: PosX 1200
        // with offsetX 100 drops at 1300.
        foreach (string id in goodsIDs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            SendGmMsg(string.Format("@legend {0} dropitem {1} {2} {3} {4} {5} {6} {7} {8}", GetFormatRoleName(Global.Data.roleData), id, count, level, appLev, luck, excellence,
                Global.Data.roleData.PosX + offsetX, Global.Data.roleData.PosY + offsetY));
    }

    /// <summary>Asks the server to complete the task at once.</summary>
    public void SetTaskToComplete(int taskID)
    {
        // A direct request, not a GM chat command.
        GameInstance.Game.SpriteQuickCompleteTaskByID(Global.Data.roleData.RoleID, taskID);
    }

    /// <summary>Gives up the main tasks taken twice.</summary>
    public void ClearDupMainTask()
    {
        SendGmMsg(string.Format("@legend {0} clearmaintask", GetFormatRoleName(Global.Data.roleData)));
    }

    public void TriggerTaskPlotByID(int plotID)
    {
        SendGmMsg(string.Format("@legend {0} plot {1}", GetFormatRoleName(Global.Data.roleData), plotID));
    }

    /// <summary>Tells how far the role sees: the map cells around it.</summary>
    public void CalcViewRegion()
    {
        // Integer division by 100: PosX 1250 and PosY 530 on a screen 1280 pixels wide show
        // "(12,5) ±6".
        Super.HintMainText(string.Format("({0},{1}) ±{2}", Global.Data.roleData.PosX / 100, Global.Data.roleData.PosY / 100, Screen.width / 200));
    }

    /// <summary>Destroys every goods of the bag.</summary>
    public void OneKeyDestoryGoods()
    {
        // Only goods with Using 0 are sent, each with its whole stack count. The list is copied
        // first, so the loop does not enumerate GoodsDataList while the calls run.
        foreach (GoodsData goods in Global.Data.roleData.GoodsDataList.Where(g => g.Using == 0).ToList())
            GameInstance.Game.SpriteModGoods(4, goods.Id, goods.GoodsID, 0, goods.Site, goods.GCount, goods.BagIndex, "");
    }

    /// <summary>An NPC clicked as the map's click would: its dialog.</summary>
    public void ProcessNpcClickOnStart(SpriteNotifyEventArgs e)
    {
        // ExtensionID is taken as the NPC ID. Clicks on the leader or other roles do nothing.
        if (e.SpriteType == GSpriteTypes.NPC)
            ClickNPC(e.ExtensionID);
    }

    /// <summary>The keys that walk the role: F5 back, F6 forward, F8 up, F9 down (a map cell each).</summary>
    public void OnTestKey(KeyCode key)
    {
        Point pos = Global.FindSprite(ObjectType.Player).Coordinate;
        // Steps are 100 units, the same cell size CalcViewRegion divides by. Any other key gives a
        // zero step, yet the coordinate is still assigned.
        int dx = key == KeyCode.F5 ? -100 : key == KeyCode.F6 ? 100 : 0;
        int dy = key == KeyCode.F8 ? -100 : key == KeyCode.F9 ? 100 : 0;
        Global.FindSprite(ObjectType.Player).Coordinate = new Point(pos.X + dx, pos.Y + dy);
    }

    /// <summary>Adds another role beside the leader (a name of its own, or the NPC named in the panel).</summary>
    public void AddRole()
    {
        // Random.Range with ints excludes its upper bound, so the number has four digits, 1000 to
        // 9999. Two roles can get the same name.
        AddOtherRole(Global.GetLang("角色") + UnityEngine.Random.Range(1000, 10000));
    }

    public void AddRoleByConfig()
    {
        NPCInfoVO npc = ConfigNPCs.GetNPCVOByID(npcID.SafeToInt32(0));
        // An unknown NPC ID still adds a role, with a numbered name.
        AddOtherRole(npc == null ? Global.GetLang("角色") + addedRoles : npc.SName);
    }

    public void AddRoleByConfig13()
    {
        NPCInfoVO npc = ConfigNPCs.GetNPCVOByID(npcID.SafeToInt32(13));
        // Falls back to NPC 13 only when npcID is not a number. An unknown NPC adds nothing.
        if (npc != null)
            AddOtherRole(npc.SName);
    }

    private void AddOtherRole(string name)
    {
        TextBlock role = new TextBlock { Name = "OtherRole" + addedRoles, Text = name };
        // The index is read for Name, then incremented here, so the first three roles sit at 100,
        // 140 and 180.
        Canvas.SetLeft(role, 100 + 40 * addedRoles++);
        NpcLayer.Add(role);
    }

    /// <summary>A dungeon cleared: its scores and awards.</summary>
    public void ShowFuBenPassWindow(FuBenTongGuanData data)
    {
        // The closer exists before NewPart so the window can be written into its field by ref. The
        // close callback then finds that window.
        WindowCloser closer = new WindowCloser { Zone = this };
        FuBenPassPart part = NewPart<FuBenPassPart>(ref closer.window, "副本通关", closer.OnWindowClosed, null);
        part.Data = data;
        // Scores show as score/max. A null GoodsIDList adds no goods lines; otherwise each ID adds
        // its goods name after the totals.
        part.ShowLines(new[] { Global.GetLang("总分") + data.TotalScore, Global.GetLang("击杀") + data.KillNum, Global.GetLang("击杀得分") + data.KillScore + "/" + data.MaxKillScore,
            Global.GetLang("用时") + data.UsedSecs, Global.GetLang("时间得分") + data.TimeScore + "/" + data.MaxTimeScore, Global.GetLang("死亡") + data.DieCount,
            Global.GetLang("死亡得分") + data.DieScore + "/" + data.MaxDieScore, Global.GetLang("经验") + data.AwardExp, Global.GetLang("金币") + data.AwardJinBi }
            .Concat((data.GoodsIDList ?? new List<int>()).Select(ConfigGoods.GetGoodsName)).ToArray());
    }

    /// <summary>The angel temple's award: its window closes on its choice.</summary>
    public void ShowAngleTempleAwardPart(int rank, int exp, int money, string bestName, string lastName, bool success)
    {
        AngleTempleAwardCloser closer = new AngleTempleAwardCloser { Zone = this };
        NewPart<SelectablePart>(ref closer.AngleTempleAwardwindow, "天使神殿奖励", closer.OnAngleTempleAwardClosed, null).ShowLines(Global.GetLang(success ? "成功" : "失败"),
            Global.GetLang("排名") + " " + rank, Global.GetLang("经验") + " " + exp, Global.GetLang("金币") + " " + money, Global.GetLang("最佳") + " " + bestName, Global.GetLang("最后一击") + " " + lastName);
    }

    /// <summary>Another role asks to exchange goods: agreeing or refusing goes to the server.</summary>
    public void ShowExchangeConfirm(int roleID, string roleName, int exchangeID)
    {
        ExchangeConfirmHandler h = new ExchangeConfirmHandler { Zone = this, Request = new ExchangeRequest { roleID = roleID, exchangeID = exchangeID } };
        h.messageBoxWindow = Super.ShowMessageBoxConfirm(Container, Global.GetLang("交易"), roleName + Global.GetLang("请求与你交易"), h.OnExchangeConfirmed);
    }

    /// <summary>The dungeon's team asks to enter it together.</summary>
    public void ShowFuBenEnterDialog(int fuBenID, int fuBenSeqID)
    {
        FuBenEnterDialogHandler h = new FuBenEnterDialogHandler { Zone = this, fuBenID = fuBenID, fuBenSeqID = fuBenSeqID };
        Super.ShowDialogBox(Root, Global.GetLang("是否进入副本？"), new[] { Global.GetLang("进入"), Global.GetLang("取消") }, h.OnEnterDialogConfirmed, false);
    }

    public void ShowFuBenSelectWindow(int fuBenID, int fuBenSeqID)
    {
        ShowPart<FuBenSelectPart>("进入副本", new FuBenSelectHandler { fuBenID = fuBenID, fuBenSeqID = fuBenSeqID }.OnFuBenSelected);
    }

    /// <summary>The emperor chooses the role as concubine: agreeing or refusing goes to the server.</summary>
    public void ShowHuangFeiDialog(int huangDiRoleID, string huangDiRoleName, int randNum)
    {
        HuangFeiDialogHandler h = new HuangFeiDialogHandler { Zone = this, huangDiRoleID = huangDiRoleID, huangDiRoleName = huangDiRoleName, randNum = randNum };
        Super.ShowDialogBox(Root, huangDiRoleName + Global.GetLang("选你为皇妃"), new[] { Global.GetLang("同意"), Global.GetLang("拒绝") }, h.OnAddHuangFeiConfirmed, false);
    }

    public void ShowLuolanchengzhanResultWindow(EventHandler shown)
    {
        // Stored before shown runs, because a shown callback such as
        // LuoLanResultContext.InitLuoLanResult reads this field. shown must not be null.
        m_LuolanchengzhanResultPart = ShowPart<LuolanchengzhanResultPart>("落岚城战结果", OnLuolanResultClosed);
        shown(this, EventArgs.Empty);
    }

    public void ShowLangHunLingYuResultWindow(EventHandler shown)
    {
        // Same order as above, for LangHunAwardContext.
        langhunlingyuResult = ShowPart<LangHunLingYuResultPart>("狼魂领域结果", OnLangHunLingYuResultItemSelected);
        shown(this, EventArgs.Empty);
    }

    private sealed partial class DebugMenuActions
    {
        internal bool isAutoRuningTask;
    }

    private sealed class ExchangeRequest
    {
        internal int roleID;
        internal int exchangeID;
    }

    private sealed partial class ExchangeConfirmHandler
    {
        internal PlayZone Zone;
        internal GChildWindow messageBoxWindow;
        internal ExchangeRequest Request;
    }
}
