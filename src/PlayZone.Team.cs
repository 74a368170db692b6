/*
 * Opens the main screen's pop-up menus and a set of feature windows, and sends menu clicks on to
 * game actions. ShowNoBorderMenu builds a borderless menu whose item IDs are the entries' indexes.
 * The Process…Click methods then turn those indexes into calls on GameInstance.Game or into other
 * windows. Most Show and Close methods wrap ShowPart, NewPart or ClosePartWindow. Some of them
 * also set or clear the field that holds the part. The team request window is created once and
 * collects further requests until it closes.
 */
using System;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// The main screen's bag, role, team, battle, pop-up menus, exchange, prayer and gift windows
/// (PlayZone.TeamHandlers.cs holds their handlers): each opens its part with its handler.
/// </summary>
public partial class PlayZone
{
    /// <summary>
    /// Set by NewPart in ShowTiLianWindow and cleared by Close in CloseTiLianWindow.
    /// </summary>
    private GChildWindow tiLianWindow;
    private GIcon ChengJiuIcon;
    /// <summary>
    /// An entry's position is the ID its click handler receives, so reordering a table changes
    /// which action an entry runs.
    /// </summary>
    private static readonly string[] QuickItemMenu = { "合成", "强化", "装备升级", "追加", "镶嵌", "炼化", "天生洗炼", "装备传承" };
    internal static readonly string[] ChatChannelMenu = { "附近", "世界", "队伍", "战盟", "私聊" };
    /// <summary>
    /// Shared by the map's role menu and the chat's role menu. ProcessFormatedRoleMenuClick maps 0
    /// to attributes, 1 to private chat, 2 to friend and 3 to team, matching this order.
    /// </summary>
    private static readonly string[] OtherRoleMenu = { "查看属性", "私聊", "加为好友", "邀请组队" };
    private static readonly string[] LeaderMenu = { "人物属性", "离开队伍" };

    /// <summary>A pop-up menu of entries (their IDs in order) in a window without border.</summary>
    private NoBorderWindow ShowNoBorderMenu(string[] entries, EventHandler clicked, object tag)
    {
        // menuPart always holds the latest menu built. The tag carries data for the click handler,
        // such as the role name in ShowFormatedRoleMenu.
        menuPart = U3DUtils.NEW<GMenuPart>();
        menuPart.Tag = tag;
        for (int i = 0; i < entries.Length; i++)
            menuPart.AddItem(entries[i], i, clicked);
        NoBorderWindow window = U3DUtils.NEW<NoBorderWindow>();
        // The window is added to the screen before its content is set. The caller keeps the
        // returned window in its own field.
        Container.Children.Add(window);
        window.SetContent(window.BodyPresenter, menuPart, 0, 0);
        return window;
    }

    public void ShowQuickItemMenu() { QuickItemMenuWindow = ShowNoBorderMenu(QuickItemMenu, HandleQuickItemMenuClick, null); }
    public void ShowChatChannelMenu() { ChatChannelMenuWindow = ShowNoBorderMenu(ChatChannelMenu, HandleChatChannelMenuClick, null); }
    public void ShowOtherRolePopupMenu() { OtherRolePopupMenuWindow = ShowNoBorderMenu(OtherRoleMenu, HandleOtherRoleMenuClick, null); }
    public void ShowFormatedRoleMenu(string roleName) { FormatedRoleMenuWindow = ShowNoBorderMenu(OtherRoleMenu, HandleFormatedRoleMenuClick, roleName); }
    public void ShowLeaderPopupMenu() { LeaderPopupMenuWindow = ShowNoBorderMenu(LeaderMenu, HandleLeaderMenuClick, null); }

    /// <summary>The other role chosen on the map (Global.Data.OtherRoleData): attributes, chat, friend, team.</summary>
    private void ProcessOtherRoleMenuClick(int id)
    {
        // With no other role chosen, the click does nothing. Otherwise the chosen role's name goes
        // to the shared name-based handler.
        if (Global.Data.OtherRoleData != null)
            ProcessFormatedRoleMenuClick(id, Global.Data.OtherRoleData.RoleName);
    }

    /// <summary>A role named in the chat: its attributes, a private chat, a friend request or a team invitation.</summary>
    private void ProcessFormatedRoleMenuClick(int id, string roleName)
    {
        // IDs 0 and 3 both ask the server for the role's ID by name. The second argument, 0 or 1,
        // tells the two requests apart. ID 2 adds the friend by name with -1 in place of an ID.
        if (id == 0)
            GameInstance.Game.SpriteQueryIDByName(roleName, 0);
        else if (id == 1)
            PrivateChat(roleName);
        else if (id == 2)
            GameInstance.Game.SpriteAddFriend(-1, roleName, 0);
        else if (id == 3)
            GameInstance.Game.SpriteQueryIDByName(roleName, 1);
    }

    private void ProcessLeaderMenuClick(int id)
    {
        // ID 0 opens the attribute window. ID 1 sends the team request only while CurrentTeamData
        // is set, so outside a team it does nothing.
        if (id == 0)
            ProcessUserAttribEvent(1);
        else if (id == 1 && Global.Data.CurrentTeamData != null)
            GameInstance.Game.SpriteTeam(9, 0, 0);
    }

    public void ShowPortableRebornBagWindow() { ShowPart<PortableRebornBagPart>("重生仓库", (s, e) => HandlePortableBagMenuSelected(s, e)); }
    public void ClosePortableRebornBagWindow() { ClosePartWindow<PortableRebornBagPart>(); }
    public void ShowJiFenHuiShouWindow() { ShowPart<JiFenHuiShouPart>("积分回收", HandleJiFenHuiShouSelected); }
    public void CloseJiFenHuiShouWindow() { ClosePartWindow<JiFenHuiShouPart>(); }
    /// <summary>
    /// The part field is cleared with its window so no closed part stays referenced. The Close
    /// methods for qiFu, digtr and jingLingZhaoHuan do the same.
    /// </summary>
    public void CloseGamePayerRoleWindow() { ClosePartWindow<GamePayerRolePart>(); gamePayerRolePart = null; }
    public void OpenTeamCompetePart(bool fromMenu) { OpenTeamCompeteMainPart(); }
    public void ShowQiFuWindow(bool fromNpc) { qiFuPart = ShowPart<QiFuPart>("祈福", HandleQiFuSelected); }
    public void CloseQiFuWindow() { ClosePartWindow<QiFuPart>(); qiFuPart = null; }
    /// <summary>
    /// An empty title falls back to the default help title. A null title is passed on as it is.
    /// </summary>
    public void OpenQiFuShuoMing(string title) { ShowPart<QiFuShuoMingPart>(title == string.Empty ? "祈福说明" : title, OnQiFuShuoMingClosed); }
    public void CloseYijianChushouWindow() { ClosePartWindow<YijianChushouPart>(); }
    public void CloseYabiaoWindow() { ClosePartWindow<YabiaoPart>(); }
    public void ShowToubaoWindow(int yaBiaoID) { ShowPart<ToubaoPart>("投保", null); }
    public void CloseSyntesizeWindow() { ClosePartWindow<SyntesizePart>(); }
    public void CloseTeamWindow() { ClosePartWindow<TeamPart>(); }
    public void ShowTeamOptionWindow() { ShowPart<TeamOptionPart>("组队设置", HandleTeamOptionSelected); }

    /// <summary>The requests to join the role's team, or its invitations (the server's): closing refuses the rest.</summary>
    public void ShowTeamRequestWindow(TeamUIItem request)
    {
        // The window is created only when none is open. Later requests are added to the same part,
        // and Pick turns a selection into the request it refers to before the handler gets it.
        if (teamRequestWindow == null)
            team_Part_Request = NewPart<Team_Part_Request>(ref teamRequestWindow, "组队申请", (s, e) => HandleTeamRequestItemSelected(s, team_Part_Request.Pick(e)), HandleTeamRequestClosed);
        team_Part_Request.AddRequest(request);
    }

    public void ShowBattleHintWindow() { ShowPart<BattleHintPart>("战场", HandleBattleConfirmSelected); }
    public void CloseBattleHintWindow() { ClosePartWindow<BattleHintPart>(); }
    public void ShowArenaBattleHintWindow() { ShowPart<ArenaBattleHintPart>("竞技场", HandleArenaBattleConfirmSelected); }
    public void CloseArenaBattleHintWindow() { ClosePartWindow<ArenaBattleHintPart>(); }
    public void CloseNoTitleWindow(NoTitleWindow window) { Super.CloseNoTitleWindow(Root, window); }
    public void CloseDigTreasureWindow() { ClosePartWindow<DigTreasurePart>(); digtrPart = null; }
    public void ShowTiLianWindow() { tiLianPart = NewPart<TiLianPart>(ref tiLianWindow, "提炼", null, HandleTiLianClosing); }
    public void CloseTiLianWindow() { Close(ref tiLianWindow); tiLianPart = null; }
    public void CloseMuDuiHuanWindow() { ClosePartWindow<MUDuiHuanPart>(); }
    public void CloseJingLingZhaoHuanWindow() { ClosePartWindow<JingLingZhaoHuanPart>(); jingLingZhaoHuanPart = null; }
    /// <summary>An achievement reached (the server's): its award is fetched with the achievement's ID.</summary>
    public void ShowChengJiuAwardWindow(int chengJiuID)
    {
        // The achievement's ID is added as a line of text to the award part's container, for
        // example "成就 12" after the language lookup.
        ShowPart<ChengJiuAwardPart>("成就奖励", HandleChengJiuAwardSelected).Container.Children.Add(new TextBlock { Text = Global.GetLang("成就") + " " + chengJiuID });
    }

    /// <summary>The achievements' hint on the bottom bar goes once the award is fetched.</summary>
    public void OnRemoveChengJiuURLImg() { ChengJiuIcon.EnableHint = false; }

    /// <summary>The system help over the screen; a click on it closes it.</summary>
    public void ShowSystemHelp(string text)
    {
        // Any help already shown is closed first, so only one help part stays on the screen.
        HandleSystemHelpClosed(this, EventArgs.Empty);
        systemHelpPart = U3DUtils.NEW<SystemHelpPart>();
        systemHelpPart.ShowLines(text);
        systemHelpPart.Container.MouseLeftButtonUp = (s, e) => HandleSystemHelpClosed(s, EventArgs.Empty);
        // Root returns Container, so the help is added to the same canvas as the other parts.
        Root.Children.Add(systemHelpPart);
    }

    /// <summary>
    /// These gift windows pass no selection handler. Their matching Is… methods report only whether
    /// the part's window is in partWindows.
    /// </summary>
    public void ShowShouChongDaLiWindow() { ShowPart<ShouChongDaLiPart>("首充大礼", null); }
    public bool IsShowShouChongDaLiWindow() { return IsOpen<ShouChongDaLiPart>(); }
    public void ShowJiqinHuikuiWindow(int page) { ShowPart<JiqinHuikuiPart>("激情回馈", null); }
    public bool IsJiqinHuikuiWindow() { return IsOpen<JiqinHuikuiPart>(); }
    public void ShowYueduDazhunpanWindow() { ShowPart<YueduDazhunpanPart>("月度大转盘", null); }
    public bool IsYueduDazhunpanWindow() { return IsOpen<YueduDazhunpanPart>(); }
}
