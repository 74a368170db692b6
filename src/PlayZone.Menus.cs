/*
 * Builds the main screen's menu bar and the pop-up menus its buttons open, and opens the
 * single-instance windows kept in its own fields. InitMenus adds buttons and switches to a new
 * MenuBar canvas and places each one by how many items the bar already holds. Each button either
 * opens a menu, built by ShowMenu from a static "ID:IDType:text" table, or opens a window through
 * OpenMenuPart. ShowMenu keeps one window in menuWindow. OpenMenuPart closes a window's earlier
 * instance before creating a new one. IsOpen checks the partWindows map by part type.
 */
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// The main screen's menus (system, main, quick, activity, role, climbing tower), its switches and the daily
/// book, treasure book, refining, gathering and mask windows; PlayZone.MenuHandlers.cs holds their handlers.
/// </summary>
public partial class PlayZone
{
    /// <summary>
    /// MenuBar is created in InitMenus and must exist before AddMenuButton or AddSwitch runs,
    /// because both read its Count.
    /// </summary>
    private Canvas MenuBar;
    private SwitchControl SwitchGameInfoBox;
    private SwitchControl SwitchBufferBox;
    private SwitchControl MySwitchBufferBox;
    /// <summary>
    /// Each field holds at most one open window. Close(ref …) is passed the field itself so it can
    /// clear it.
    /// </summary>
    private GChildWindow menuWindow, meiRiBiZuoWindow, baodianWindow, lianzhiWindow, maskWindow, caijiWindow;
    private CaiJiBar caijiBar;
    /// <summary>
    /// Records whether the current gathering is an NPC's, set by ShowCaijiBar, for use when the
    /// gathering bar reports back.
    /// </summary>
    private bool isNPCCaiJi;
    /// <summary>
    /// The last visibility passed to SwitchMainUI.
    /// </summary>
    private bool uiVisible = true;
    private GongnengYugaoPart yugao;
    private HuoDongPart m_HuoDongPart;

    /// <summary>
    /// Each entry is "ID:IDType:text". For example, "0:3:闭关" becomes an option with ID 0, IDType 3
    /// and the translated text. The handler tells options apart by this pair.
    /// </summary>
    private static readonly string[] SystemMenu = { "0:0:系统", "0:1:人物属性", "0:2:背包", "0:3:闭关", "0:5:角色信息", "0:8:特权活动", "0:9:猜数字活动" };
    private static readonly string[] MainMenu = { "0:0:地图", "1:0:PK模式", "2:0:MU" };
    private static readonly string[] QuickMenu = { "0:0:聊天", "0:1:互动", "0:2:快速战斗", "0:3:行囊", "0:4:特权" };
    private static readonly string[] ActivityMenu =
    {
        "0:0:活动", "1:0:嗜血祭坛", "2:0:乱天神塔", "3:0:命相", "4:0:竞技场", "5:0:开服", "6:0:功能",
        "100:0:登录有礼", "101:0:充值回馈", "102:0:首充", "103:0:签到福利", "104:0:节日活动", "105:0:豪礼", "106:0:狂欢老友记",
        "107:0:推广活动", "108:0:成长基金包", "109:0:转盘活动", "110:0:绑定账号", "111:0:排球活动", "112:0:奥运答题活动",
        "113:0:一元购活动", "114:0:幸运一元活动", "115:0:每日签到活动", "116:0:年度祈福活动", "117:0:天空卷轴活动",
        "118:0:每日福利活动", "119:0:猜数字", "120:0:猜大小", "121:0:特权界面", "122:0:回归活动",
    };
    private static readonly string[] RoleMenu =
    {
        "0:0:角色属性", "1:0:角色背包", "2:0:炼炉", "3:0:角色炼制", "4:0:角色好友", "5:0:角色排行", "6:0:角色任务", "7:0:角色军团", "8:0:角色商城", "9:0:角色图鉴",
        "10:0:角色成就", "11:0:角色精灵", "12:0:爱情", "13:0:角色天赋", "14:0:角色生物", "15:0:荧石", "16:0:角色魔法", "17:0:角色推广", "18:0:角色建筑",
        "19:0:角色神兵", "20:0:角色塔罗牌", "21:0:角色时装", "22:0:角色恋缘", "23:0:角色时光", "24:0:角色神器", "25:0:军团", "26:0:角色回忆",
        "27:0:角色炼金", "28:0:角色神石", "29:0:角色觉醒", "30:0:角色坐骑", "31:0:角色实力", "32:0:角色圣物", "33:0:角色神魂", "34:0:角色转生",
        "35:0:角色战队", "0:1:界面",
    };
    /// <summary>
    /// Climbing tower menu, with option IDs 0 and 1, handled by OnPataItemSelected.
    /// </summary>
    private static readonly string[] PataMenu = { "0:0:转生BOSS", "1:0:下一个试炼" };

    /// <summary>A menu of "ID:IDType:text" entries in a window: a choice closes it and goes to the handler.</summary>
    private void ShowMenu(string title, string[] entries, DPSelectedItemEventHandler handler)
    {
        // Closing the previous menu first keeps only one menu window open, since menuWindow holds
        // just one.
        Close(ref menuWindow);
        NPCDialogPart menu = U3DUtils.NEW<NPCDialogPart>();
        foreach (string entry in entries)
        {
            // The limit of 3 parts keeps any later colons inside the text. int.Parse on the first
            // two fields expects numeric IDs, which every table here has.
            string[] f = entry.Split(new[] { ':' }, 3);
            menu.AddOption(Global.GetLang(f[2]), int.Parse(f[0]), int.Parse(f[1]));
        }
        menu.DPSelectedItem = (s, e) =>
        {
            // The menu closes before the handler runs, so a handler that opens another menu starts
            // with menuWindow already cleared.
            Close(ref menuWindow);
            handler(s, e);
        };
        // Stops the menu's clicks from reaching what lies behind it.
        menu.Container.MouseLeftButtonUp = StopMouseEventPropagation;
        menuWindow = NewWindow(Global.GetLang(title), menu, null);
    }

    private TextBlock AddMenuButton(string text, System.Action open)
    {
        // Count is read before the Add, so buttons are named Menu0, Menu1 and so on in the order
        // they are added.
        TextBlock button = new TextBlock { Name = "Menu" + MenuBar.Count, Text = Global.GetLang(text) };
        button.MouseLeftButtonUp = (s, e) => open();
        // Items sit 60 apart from the left edge: the item added when Count is 3 goes at x = 180.
        Canvas.SetLeft(button, MenuBar.Count * 60);
        MenuBar.Add(button);
        return button;
    }

    private SwitchControl AddSwitch(string show, string hide, System.EventHandler switched)
    {
        SwitchControl control = U3DUtils.NEW<SwitchControl>();
        // Each switch starts in the state set by SwitchType(false). It shows the first tip and the
        // second tip for its two states.
        control.SwitchType(false);
        control.SetSwitchTip(Global.GetLang(show), Global.GetLang(hide));
        control.SwitchNotify = switched;
        // Switches share the buttons' spacing. After the ten buttons InitMenus adds, the three
        // switches fall at x = 600, 660 and 720.
        Canvas.SetLeft(control, MenuBar.Count * 60);
        MenuBar.Add(control);
        return control;
    }

    private void InitMenus()
    {
        MenuBar = new Canvas { Name = "MenuBar" };
        Container.Children.Add(MenuBar);
        AddMenuButton("系统菜单", () => ShowMenu("系统菜单", SystemMenu, OnSystemMenuItemSelected));
        AddMenuButton("主菜单", () => ShowMenu("主菜单", MainMenu, OnMainMenuItemSelected));
        AddMenuButton("快捷菜单", () => ShowMenu("快捷菜单", QuickMenu, OnQuickMenuItemSelected));
        AddMenuButton("活动菜单", () => ShowMenu("活动菜单", ActivityMenu, OnActivityItemSelected));
        AddMenuButton("角色菜单", () => ShowMenu("角色菜单", RoleMenu, OnRoleMenuItemSelected));
        AddMenuButton("爬塔", () => ShowMenu("爬塔", PataMenu, OnPataItemSelected));
        AddMenuButton("每日必做", ShowMeiRiBiZuoWindow);
        AddMenuButton("宝典", ShowBaodianWindow);
        AddMenuButton("炼制", ShowLianzhiWindow);
        AddMenuButton("功能预告", ShowMaskWin);
        SwitchGameInfoBox = AddSwitch("收起信息", "展开信息", OnGameInfoBoxSwitched);
        SwitchBufferBox = AddSwitch("收起状态", "展开状态", OnBufferBoxSwitched);
        // Besides its handler, this switch makes the activity icons follow RightUpIconMgr's
        // IsShowAll after each switch.
        MySwitchBufferBox = AddSwitch("收起图标", "展开所有图标", (s, e) =>
        {
            OnShowAllIconsSwitched(s, e);
            ActivityIcons.Visibility = RightUpIconMgr.Instance().IsShowAll;
        });
        yugao = U3DUtils.NEW<GongnengYugaoPart>();
        // The forecast part is also handed to GongnengYugaoMgr through its static img field.
        GongnengYugaoMgr.img = yugao;
        Container.Children.Add(yugao);
    }

    /// <summary>
    /// Re-opening one of these windows replaces the old instance instead of stacking a second one.
    /// The null fourth argument means no close handler is passed to NewPart.
    /// </summary>
    private T OpenMenuPart<T>(ref GChildWindow window, string title, DPSelectedItemEventHandler selected) where T : SelectablePart
    {
        Close(ref window);
        return NewPart<T>(ref window, title, selected, null);
    }

    public void ShowMeiRiBiZuoWindow() { OpenMenuPart<MeiRiBiZuoPart>(ref meiRiBiZuoWindow, "每日必做", OnDailyBookItemSelected); }
    public void CloseMeiRiBiZuoWindow() { Close(ref meiRiBiZuoWindow); }
    public void ShowBaodianWindow() { OpenMenuPart<BaodianPart>(ref baodianWindow, "宝典", OnTreasureItemSelected); }
    public void CloseBaodianWindow() { Close(ref baodianWindow); }
    public void ShowLianzhiWindow() { OpenMenuPart<LianzhiPart>(ref lianzhiWindow, "炼制", OnLianzhiItemSelected); }
    public void CloseLianzhiWindow() { Close(ref lianzhiWindow); }
    public void ShowMaskWin() { OpenMenuPart<MaskPart>(ref maskWindow, "功能预告", OnMaskItemSelected); }
    public void CloseMaskWin() { Close(ref maskWindow); }

    /// <summary>The gathering bar for a monster's or an NPC's (isNPC) gathering.</summary>
    public void ShowCaijiBar(int roleID, bool isNPC)
    {
        // Opening a new gathering closes any gathering window still open in caijiWindow before the
        // bar is created.
        caijiBar = OpenMenuPart<CaiJiBar>(ref caijiWindow, "采集", OnCaijiItemSelected);
        caijiBar.CaiJiRoleID = roleID;
        isNPCCaiJi = isNPC;
    }

    public void StopCaiji(bool notify)
    {
        // caijiBar is cleared together with its window, so the closed bar is no longer referenced.
        Close(ref caijiWindow);
        caijiBar = null;
    }

    /// <summary>Clicks the NPC for a gathering (the gathering's kind).</summary>
    public void ClickNPC(int npcID, int clickType)
    {
        ClickNPC(npcID);
    }

    /// <summary>The function's image flying to its place (the engine stand-in plays no graphics).</summary>
    public void ProcessImgAnimation(int functionID)
    {
    }

    public void ProcessQuickFightEvent()
    {
        ProcessAutoPlayEvent();
    }

    public void OnPataNextIndexEvent()
    {
        GameInstance.Game.SpritePataNext();
    }

    public void OnQiRiKuangHuanActivityIconClicked(DPSelectedItemEventArgs e)
    {
        OpenQiRiKuanghaunMergedActivityWindow();
    }

    public void OPenHuoDongWindow(int page, int subPage)
    {
        m_HuoDongPart = OpenPartWindow<HuoDongPart>("活动中心");
    }

    public void ShowShiLiWindow() { OpenPartWindow<ShiLiPart>("实力"); }

    /// <summary>
    /// A key that exists but maps to null counts as closed.
    /// </summary>
    private bool IsOpen<T>()
    {
        GChildWindow window;
        return partWindows.TryGetValue(typeof(T), out window) && window != null;
    }

    public bool IsShowLeaderAttributeWindow() { return IsOpen<LeaderAttributePart>(); }
    public bool IsShowParcelWindow() { return IsOpen<ParcelPart>(); }
    public bool IsShowBiguanWindow() { return IsOpen<BiGuanPart>(); }
    /// <summary>
    /// The gift bags window also counts as open when it is held in giftBagsWindow instead of
    /// partWindows.
    /// </summary>
    public bool IsShowGiftBagsWindow() { return IsOpen<GiftBagsPart>() || giftBagsWindow != null; }

    /// <summary>Shows or hides the main screen's UI (its bars, boxes and menus).</summary>
    public void SwitchMainUI(bool visible)
    {
        // The state is kept in uiVisible as well as applied, so it can be read back later.
        uiVisible = visible;
        SetUIVisible(visible);
    }

    public void SetUIVisible(bool visible)
    {
        // Only these four sprites are toggled. The menu bar and the activity icons keep their own
        // visibility.
        foreach (SpriteSL ui in new SpriteSL[] { BottomMenu, GameTaskBox, BufferBox, NpcLayer })
            ui.Visibility = visible;
    }
}
