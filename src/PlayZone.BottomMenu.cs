/*
 * Builds the main screen's bottom bar of icons and the radar beside it, and opens the windows
 * those icons lead to. InitBottomMenu creates every icon through AddBottomIcon and sends all their
 * clicks to one BottomMenuClickHandler that points back at this zone. The two radar icons start
 * with only the hide-radar icon visible. The email window requests its mails when opened, and the
 * lines come back through RefreshEmailList.
 */
using System.Collections.Generic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// The main screen's bottom bar: its icons and the radar's switches; the windows they open.
/// </summary>
public partial class PlayZone
{
    /// <summary>
    /// Holds the icons only. The radar canvas goes into Container beside it, so it does not count
    /// toward icon spacing.
    /// </summary>
    private Canvas BottomMenu;
    private GIcon OpenRadarIcon;
    private GIcon CloseRadarIcon;
    private GIcon LastMailHintIcon;
    private GIcon HideRolesIcon;
    private Image RadarImageBak;
    private GRadarMap RadarMap;
    private Canvas RadarCanvas;
    private GChildWindow PVPMenuWindow;
    private GChildWindow m_GonggaoWindow;
    private WebGongGao m_GonggaoPart;
    private string gongGaoAddress;
    private RidePetLieQuPart m_RidePetLieQuPart;
    public bool AutoPlaying { get; set; }

    private GIcon AddBottomIcon(string name, string text, MouseLeftButtonUpEventHandler click)
    {
        GIcon icon = new GIcon { Name = name, Text = Global.GetLang(text) };
        icon.MouseLeftButtonUp = click;
        // The left edge comes from the count before adding, so the n-th icon (from 0) sits at
        // n*40: the first at 0, the fifth at 160. Call order alone sets the layout.
        Canvas.SetLeft(icon, BottomMenu.Count * 40);
        BottomMenu.Add(icon);
        return icon;
    }

    private void InitBottomMenu()
    {
        BottomMenu = new Canvas { Name = "BottomMenu" };
        Container.Children.Add(BottomMenu);
        // One handler serves every icon, and Zone lets it reach back into this screen.
        BottomMenuClickHandler h = new BottomMenuClickHandler { Zone = this };
        AddBottomIcon("ErrMsgIcon", "错误", h.OnErrMsgClick);
        AddBottomIcon("ExceptionIcon", "异常", h.OnExceptionClick);
        AddBottomIcon("SortListIcon", "排行", h.OnSortListClick);
        LastMailHintIcon = AddBottomIcon("EmailIcon", "邮件", h.OnEmailClick);
        // The handler also keeps the daily tasks icon in its icon field.
        h.icon = AddBottomIcon("DailyTasksIcon", "日常", h.OnDailyTasksClick);
        AddBottomIcon("WorldMapIcon", "地图", h.OnWorldMapClick);
        AddBottomIcon("FriendsIcon", "好友", h.OnFriendsClick);
        AddBottomIcon("TeamIcon", "组队", h.OnTeamClick);
        AddBottomIcon("VipIcon", "VIP", h.OnVipClick);
        AddBottomIcon("HideRolesSwitch", "屏蔽", h.OnToggleHideRolesClick);
        AddBottomIcon("PvpMenuIcon", "PK", h.OnPvpMenuClick);
        AddBottomIcon("AutoPlayIcon", "挂机", h.OnAutoPlayClick);
        AddBottomIcon("PersonalInfoIcon", "个人", h.OnPersonalInfoClick);
        ChengJiuIcon = AddBottomIcon("ChengJiuIcon", "成就", h.OnChengJiuClick);
        AddBottomIcon("StartGameIcon", "开始游戏", h.OnItemClick);
        // The switch and this state icon share one toggle handler.
        HideRolesIcon = AddBottomIcon("HideRolesIcon", "已屏蔽", h.OnToggleHideRolesClick);
        // Visible at start only when the saved setting already hides other roles.
        HideRolesIcon.Visibility = Global.Data.SysSetting.HideOtherRoles;
        RadarCanvas = new Canvas { Name = "RadarCanvas" };
        Container.Children.Add(RadarCanvas);
        RadarImageBak = new Image { Name = "RadarImageBak" };
        RadarCanvas.Add(RadarImageBak);
        RadarMap = U3DUtils.NEW<GRadarMap>();
        RadarCanvas.Add(RadarMap);
        // These are icons 16 and 17, at 640 and 680. OpenRadarIcon carries the hide label and
        // shows first, matching the radar being visible at start. CloseRadarIcon, with the show
        // label, starts hidden.
        OpenRadarIcon = AddBottomIcon("OpenRadarIcon", "隐藏雷达", h.OnRadarHideClick);
        CloseRadarIcon = AddBottomIcon("CloseRadarIcon", "显示雷达", h.OnRadarShowClick);
        CloseRadarIcon.Visibility = false;
    }

    public void ProcessErrMsgEvent() { OpenPartWindow<ErrMsgPart>("错误信息"); }
    public void ProcessExceptionEvent() { viewExceptionPart = NewPart<ViewExceptionPart>(ref AppExceptionWindow, "异常信息", HandleAppExceptionSelected, null); }
    public void ProcessSortListEvent() { ShowPart<SortListPart>("排行榜", HandleOtherRoleAttribRequest); }
    /// <summary>
    /// EmailPart's InitPartData asks the server for the mail list, and the answer returns through
    /// RefreshEmailList.
    /// </summary>
    public void ProcessEmailEvent() { emailPart = NewPart<EmailPart>(ref EmailWindow, "邮件", HandleEmailItemSelected, null); emailPart.InitPartData(); }

    /// <summary>The server's answer to the email window asking for the role's mails: one line each.</summary>
    public void RefreshEmailList(string[] mails)
    {
        // Mails that arrive while no email part exists are dropped.
        if (emailPart != null)
            emailPart.ShowLines(mails);
    }

    public void ProcessDailyTasksEvent() { OpenPartWindow<DailyTasksPart>("日常任务"); }
    public void ProcessWorldMapEvent() { OpenPartWindow<WorldMapPart>("世界地图"); }
    public void ProcessFriendsEvent() { ShowFriendsWindow(true); }
    public void ProcessTeamEvent() { ShowPart<TeamPart>("组队", HandleTeamWindowSelected); }
    public void ProcessChengJiuEvent() { OpenPartWindow<ChengJiuSystemPart>("成就"); }
    public void ShowMUVipWindow(int page) { ShowPart<MUVipPart>("VIP", (s, e) => OnMUVipItemSelected(s, e)); }

    /// <summary>Starts or stops the auto fight.</summary>
    public void ProcessAutoPlayEvent()
    {
        // Flips the flag and hints the new state; nothing else changes here.
        AutoPlaying = !AutoPlaying;
        Super.HintMainText(Global.GetLang(AutoPlaying ? "开始自动挂机" : "停止自动挂机"));
    }

    /// <summary>Applies the player's settings (the music) and saves them.</summary>
    public void ExecuteSystemSettings()
    {
        // Only stops the background sound; the settings are saved either way.
        if (Global.Data.SysSetting.CloseGameMusic)
            Global.BackgroundSound.stop();
        Global.SaveSystemSettings();
    }

    /// <summary>The PK menu, where the mouse was.</summary>
    public void ShowPVPMenuWindow(double x, double y)
    {
        // The new part is kept in menuPart, and the window is moved to the given point after it is
        // created.
        menuPart = U3DUtils.NEW<PVPMenuPart>();
        PVPMenuWindow = NewWindow(Global.GetLang("PK模式"), menuPart, null);
        Canvas.SetLeft(PVPMenuWindow, x);
        Canvas.SetTop(PVPMenuWindow, y);
    }

    public void CloseNoBorderWindow(GChildWindow window)
    {
        CloseChildWindow(window);
    }

    public void CloseGonggaoWindow()
    {
        Close(ref m_GonggaoWindow);
        // Drops the part reference along with the window.
        m_GonggaoPart = null;
    }

    /// <summary>After the start scene is loaded again: the old connection is closed.</summary>
    private void ReLoadGameEx(int type)
    {
        GameInstance.Game.Disconnect();
    }
}
