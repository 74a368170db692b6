/*
 * Opens the main screen's dialog windows. Each one creates a part, wires its selection and close
 * delegates to a small handler object or lambda, and keeps the window in a field so a matching
 * Close method can shut it through Close(ref field). NewPart is the shared path for most of them.
 * The handler objects carry per-call state, such as the role's level at opening, an NPC, script or
 * dungeon ID, or a caller's callback, and reach back to this PlayZone through Owner.
 * InitDialogMenus registers menu entries for many of these windows and subscribes the global
 * control-event listener.
 */
using System.Collections.Generic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;
using UnityEngine;

/// <summary>
/// Chooses the storage ShowJingLingCangKuWindow opens: only horseCangKu gets the horse storage
/// title, and any other value gets the spirit storage title.
/// </summary>
public enum BaoGuoMode
{
    JingLingCangKu,
    horseCangKu,
}

/// <summary>
/// Chooses which window ShowFluorescentDiamondWindow opens beside the fluorescent diamond part:
/// DiamondInlay opens the upgrade window, and any other value opens the dig window.
/// </summary>
public enum FluorescentOpenTypes
{
    DiamondInlay,
    SoulCometStone,
}

/// <summary>
/// The main screen's storages, server lines, market, dungeon hint, wedding, keyboard, results, goods and
/// diamond windows, each with the handler PlayZone.DialogHandlers.cs holds for it.
/// </summary>
public partial class PlayZone
{
    private static Dictionary<string, int> serverLineTabIndex;
    private static Dictionary<string, int> marketTabIndex;
    private QiFuPart qiFuPart;
    private JingLingZhaoHuanPart jingLingZhaoHuanPart;
    private MingXiangPart mingXiangPart;
    private ChangeServerLinePart changeServerLinePart;
    private MarketStallListPart markStallListPart;
    private MarketItemListPart markItemListPart;
    private HunYanPart m_HunYanPart;
    private NumberKeyboardPart NumKeyboardPart;
    private LuolanchengzhanResultPart m_LuolanchengzhanResultPart;
    private LangHunLingYuResultPart langhunlingyuResult;
    private AvailableGoodsPart availableGoods;
    private DiamondUplevelPart diamondUplevel;
    private DiamondDigAnimationPart diamondDigAnimation;
    private GChildWindow fluorescentDiamondWindow;
    private KuafuLianshaPart _KuafuLianshaPart;
    private GChildWindow KuafuLianshaWindow;
    private ParcelPart parcelPart;
    /// <summary>
    /// A field initializer, so Global.Data.GameScene is read once when the PlayZone is constructed;
    /// a scene set on Global.Data later is not seen through this field.
    /// </summary>
    private GameScene scene = Global.Data.GameScene;
    private GChildWindow zaDanCangKuWindow, jingLingCangKuWindow, changeServerLineWindow, marketWindow, fangChenWindow, fuBenTiShiWindow;
    private GChildWindow hunYanWindow, numberKeyboardWindow, availableGoodsWindow, diamondUplevelWindow, diamondDigWindow;
    public bool IsShowUIInZhanMengLianSaiCompetition;
    public bool IsShowGuaJi;
    public bool IsShowHintQueueIcon;

    /// <summary>The menu bar's entries of the windows no other control of the main screen opens.</summary>
    private void InitDialogMenus()
    {
        // Buttons that need arguments are wrapped in lambdas that pass null, so those windows open
        // with no label, callback or target.
        AddMenuButton("线路", ShowChangeServerLineWin);
        AddMenuButton("游戏宝典", () => ShowBaodianGuideWindow(null));
        AddMenuButton("新手指导", () => ShowGuideWindow(null));
        // FindObjectOfType runs at click time, not at registration, so the skip window gets
        // whatever decoration exists then, or null when Unity finds none.
        AddMenuButton("跳过", () => ShowSkipWindow(Object.FindObjectOfType<AldaRix.GameEngine.Decoration.GDecoration>()));
        AddMenuButton("任务管理", ShowTaskManagerWindow);
        AddMenuButton("数字键盘", () => ShowNumberKeyboardPart(null, null));
        AddMenuButton("可用物品", () => ShowAvailableGoodsWindow(null));
        AddMenuButton("断线重连", ShowReconnectionWindow);
        AddMenuButton("他人摊位", OpenOtherStall);
        AddMenuButton("星魂进阶", ShowXingHunJinJie);
        AddMenuButton("物品包", ShowGoodsPackViewWindow);
        AddMenuButton("批量使用", ShowPiliangUseWindow);
        AddMenuButton("星卡粉碎", ShowDiamondPulverizationWindow);
        AddMenuButton("狼魂奖励", ShowWolfSoulFieldAwardWindow);
        AddMenuButton("狼魂攻略", ShowWolfSoulFieldAttackWindow);
        AddMenuButton("狼魂之场", ShowWolfSoulFieldWorldWindow);
        AddMenuButton("城池信息", ShowWolfSoulFieldCityInfoWindow);
        AddMenuButton("魂彗星", ShowSoulCometStoneGroupWindow);
        AddMenuButton("觉醒升级", ShowYuanSuJueXingUpLevelWindow);
        AddMenuButton("好友附魔", ShowFriendFuMoWindow);
        AddMenuButton("神器属性", ShowShenQiPropertyPart);
        AddMenuButton("军团采集", ShowArmyCaiJiPart);
        AddMenuButton("发红包", ShowZhanMengHongBaoPart);
        AddMenuButton("拆红包", ShowChaiHongBaoPart);
        AddMenuButton("红包详情", ShowHongBaoDetailsPart);
        AddMenuButton("召唤BOSS", ShowYaoSaiCallBossPart);
        AddMenuButton("BOSS排行", ShowYaoSaiBossInfoPart);
        AddMenuButton("日常任务提示", ShowDialyTaskAlertPart);
        AddMenuButton("坐骑猎取", ShowRidePetLieQuPartWindow);
        AddMenuButton("广告", LoadAdendaView);
        AddMenuButton("打开面板", () => DispatchPlayGameControlEvent(this, new DPSelectedItemEventArgs()));
        AddMenuButton("任务追踪", ShowTrackingTaskInfoWindow);
        // Removing before adding keeps a single subscription even when InitDialogMenus runs again;
        // without it each OpenPanel event would run the NPC script once per call.
        Global.GlobalEventDispatcher.Listeners -= OnPlayGameControlEvent;
        Global.GlobalEventDispatcher.Listeners += OnPlayGameControlEvent;
    }

    /// <summary>A panel asked for by its NPC script: run at once.</summary>
    private static void OnPlayGameControlEvent(PlayGameContolEvent e)
    {
        // Only the OpenPanel type acts, and any other event type is ignored; the NPC and script
        // IDs are taken from the event's Args.
        if (e.Type == "OpenPanel")
            GameInstance.Game.SpriteRunNPCScript(e.Args.NpcID, e.Args.ScriptID);
    }

    /// <summary>The tracked task's info (a window without title): closing it stops its heartbeat.</summary>
    public void ShowTrackingTaskInfoWindow()
    {
        // Built by hand instead of through NewPart because it is a NoTitleWindow with an empty
        // title; each call builds a new window and part and overwrites both fields.
        TrackingTaskInfoWindow = U3DUtils.NEW<NoTitleWindow>();
        InitChildWindow(TrackingTaskInfoWindow, "");
        Root.Children.Add(TrackingTaskInfoWindow);
        trackingTaskInfoPart = U3DUtils.NEW<TrackingTaskInfoPart>();
        trackingTaskInfoPart.ShowLines(Global.GetLang("任务追踪"));
        TrackingTaskInfoWindow.SetContent(TrackingTaskInfoWindow.BodyPresenter, trackingTaskInfoPart, 0, 0);
        // The close request goes to HandleTrackingTaskInfoClosed first, and the delegate then
        // always answers false, unlike the dungeon hint and diamond close delegates, which answer
        // true.
        TrackingTaskInfoWindow.CloseRequested = (s, e) =>
        {
            HandleTrackingTaskInfoClosed(s, e);
            return false;
        };
    }

    /// <summary>
    /// The shared builder creates the part, attaches the selection handler (null leaves it unset),
    /// builds the window from the localized title and the close handler, and writes the window into
    /// the caller's field through ref so the matching Close method finds it. A new window is built
    /// on every call, even when the field already holds one. The part is returned so callers can
    /// keep or set it up.
    /// </summary>
    private T NewPart<T>(ref GChildWindow window, string title, DPSelectedItemEventHandler selected, ChildWindowCloseEventHandler closeRequested) where T : SelectablePart
    {
        T part = U3DUtils.NEW<T>();
        part.DPSelectedItem = selected;
        window = NewWindow(Global.GetLang(title), part, closeRequested);
        return part;
    }

    /// <summary>The smashed-egg storage; closing it refreshes the prayer part's goods when the role levelled.</summary>
    public void ShowZaDanCangKuWindow(bool fromBag, bool sale = false)
    {
        // The role's level is captured now so the handler can compare it with the level at the
        // moment the storage closes.
        LevelRefreshCloseHandler h = new LevelRefreshCloseHandler { oldLevel = Global.Data.roleData.Level, Owner = this };
        zadancangkuPart = NewPart<ZaDanCangKuPart>(ref zaDanCangKuWindow, "砸蛋仓库", h.HandleStorageSelected, h.HandleStorageClosed);
    }

    public void CloseZaDanCangKuWindow()
    {
        Close(ref zaDanCangKuWindow);
    }

    /// <summary>The spirit or the horse storage (its mode); closing it refreshes the spirit summon's goods when the role levelled; its
    /// choices open the horse storage or lead the guide, and its -1 closes it whichever storage opened last.</summary>
    public void ShowJingLingCangKuWindow(bool fromBag, bool sale, BaoGuoMode mode)
    {
        JingLingStorageHandler h = new JingLingStorageHandler { oldLevel = Global.Data.roleData.Level, Owner = this };
        // This local is captured by both lambdas. Each lambda writes it back into the shared field
        // before its handler runs, so a choice or close in an earlier storage still acts on that
        // storage. For example, open the spirit storage A, then the horse storage B, and the field
        // holds B; a choice in A resets it to A, so CloseJingLingCangKuWindow closes A.
        GChildWindow window = null;
        NewPart<JingLingCangKuPart>(ref window, mode == BaoGuoMode.horseCangKu ? "坐骑仓库" : "精灵仓库", (s, e) =>
        {
            jingLingCangKuWindow = window;
            h.HandleJingLingSelected(s, e);
            OnJingLingCangKuItemSelected(s, e);
        }, (s, e) =>
        {
            jingLingCangKuWindow = window;
            return h.HandleJingLingClosed(s, e);
        });
        // Set once NewPart has returned, so CloseJingLingCangKuWindow can close this storage from
        // outside before any choice is made in it.
        jingLingCangKuWindow = window;
    }

    public void CloseJingLingCangKuWindow()
    {
        Close(ref jingLingCangKuWindow);
    }

    /// <summary>The meditation: its recharge choice opens the recharge.</summary>
    public void ShowMingXiangWindow()
    {
        MingXiangWindowHandler h = new MingXiangWindowHandler { Owner = this };
        // The window is written into the handler's own field rather than a PlayZone field, so only
        // the handler can reach it; PlayZone keeps just the part.
        mingXiangPart = NewPart<MingXiangPart>(ref h.mingXiangWindow, "冥想", h.HandleMingXiangSelected, h.HandleMingXiangClosed);
    }

    public void ShowChongZhiWindow()
    {
        ShowPart<ChongZhiPart>("充值", (s, e) => OnChongZhiItemSelected(s, e));
    }

    public void ShowChangeServerLineWin()
    {
        ChangeServerLineHandler h = new ChangeServerLineHandler { Owner = this };
        // ShowTabWindow returns the tab control through out into the handler, so the tab change
        // handler can only be wired after this call.
        changeServerLineWindow = ShowTabWindow("线路", new[] { Accessors.LangKeys.GetText(300342) }, out h.TabControl, h.HandleServerLineClosed);
        h.TabControl.SelectionChanged = h.HandleServerLineTabChanged;
        changeServerLinePart = U3DUtils.NEW<ChangeServerLinePart>();
        // Choosing a line in the part goes to the same handler that holds the tab control.
        changeServerLinePart.DPSelectedItem = h.HandleServerLineSelected;
    }

    public void CloseChangeServerLineWin()
    {
        Close(ref changeServerLineWindow);
    }

    /// <summary>Changes to the server line typed in the server line part.</summary>
    public void DoChangeLine()
    {
        // The line number is the part's text box content, turned into an int by
        // Global.SafeConvertToInt32 before the change request is sent.
        GameInstance.Game.SpriteChangeLine(Global.SafeConvertToInt32(changeServerLinePart.Line.Text));
    }

    public void ShowMarketWin()
    {
        MarketTabHandler h = new MarketTabHandler { Owner = this };
        // The tab titles come from two language keys, one tab per part created below: the stall
        // list and the item list.
        marketWindow = ShowTabWindow("市场", new[] { Accessors.LangKeys.GetText(300544), Accessors.LangKeys.GetText(300553) }, out h.TabControl, h.HandleMarketClosed);
        h.TabControl.SelectionChanged = h.HandleMarketTabChanged;
        markStallListPart = U3DUtils.NEW<MarketStallListPart>();
        markItemListPart = U3DUtils.NEW<MarketItemListPart>();
    }

    public void CloseMarketWin()
    {
        Close(ref marketWindow);
    }

    /// <summary>The anti-addiction window (the server's command): mode 0 may be closed, the others not.</summary>
    public void ShowFangChenWindow(int mode)
    {
        // The part gets no selection handler; the handler keeps the mode so its close method can
        // decide whether the window may close.
        NewPart<FangChenPart>(ref fangChenWindow, "防沉迷", null, new FangChenHandler { mode = mode, Owner = this }.HandleFangChenClosed);
    }

    public void CloseFangChenWindow()
    {
        Close(ref fangChenWindow);
    }

    /// <summary>Asks the player to run the NPC's script.</summary>
    public void ShowNPCScriptDialog(int npcID, int scriptID, string text)
    {
        NpcScriptHandler h = new NpcScriptHandler { npcID = npcID, scriptID = scriptID, Owner = this };
        // The IDs travel on the handler; the box offers OK first and Cancel second, and its answer
        // goes to HandleNpcScriptClosed.
        Super.ShowDialogBox(Root, text, new[] { Global.GetLang("确定"), Global.GetLang("取消") }, h.HandleNpcScriptClosed, false);
    }

    /// <summary>The dungeon hint: its choice 1 enters the dungeon; choice 0 and the close button close it.</summary>
    public void ShowFuBenTiShiPartWindow(int fubenID)
    {
        FuBenHintHandler h = new FuBenHintHandler { fubenID = fubenID, Owner = this };
        // The cast lets + combine two methods into one multicast delegate, so each choice runs
        // HandleFuBenConfirm first and OnFuBenTiShiItemSelected second, in that order.
        NewPart<FuBenTiShiPart>(ref fuBenTiShiWindow, "副本提示", (DPSelectedItemEventHandler)h.HandleFuBenConfirm + OnFuBenTiShiItemSelected, (s, e) =>
        {
            OnFuBenTiShiItemSelected(s, null);
            return true;
        });
    }

    public void CloseFuBenTiShiPartWindow()
    {
        Close(ref fuBenTiShiWindow);
    }

    /// <summary>An NPC's menu in the scene: its task, and taking it away.</summary>
    public void ShowNPCMenu(NPCData npc, int taskID)
    {
        NPCDialogPart part = U3DUtils.NEW<NPCDialogPart>();
        part.NpcID = npc.NPCID;
        part.NpcExtensionID = npc.ExtensionID;
        NpcTaskHandler task = new NpcTaskHandler { npcData = npc, taskID = taskID, Owner = this };
        NpcDeleteHandler delete = new NpcDeleteHandler { npcData = npc, Owner = this };
        // The menu window is closed before either handler runs. ID 0 is the task option, and every
        // other ID, here only 1, goes to delete.
        part.DPSelectedItem = (s, e) =>
        {
            CloseNPCDialogWindow();
            if (e.ID == 0)
                task.HandleNpcTaskClicked(s, e);
            else
                delete.HandleNpcDeleteClicked(s, e);
        };
        // These option IDs must stay in step with the branch above: 0 for task, 1 for delete.
        part.AddOption(Global.GetLang("任务"), 0, 0);
        part.AddOption(Global.GetLang("删除"), 1, 0);
        // The title is the configured NPC name, read straight from ConfigNPCs.GetNPCVOByID, so the
        // NPC ID has to exist in that config; there is no close handler.
        npcDialogWindow = NewWindow(ConfigNPCs.GetNPCVOByID(npc.NPCID).SName, part, null);
    }

    /// <summary>Asks the player to use the goods the server gave (its command); OK sends it.</summary>
    public void ShowGoodsModifyBox(GoodsData goods)
    {
        // ?? opens the bag part only when none is remembered. The confirm box is parented to that
        // part's container, so the bag has to exist before the box.
        parcelPart = parcelPart ?? OpenPartWindow<ParcelPart>("背包");
        GoodsModifyHandler h = new GoodsModifyHandler { GoodsHolder = new GoodsDataHolder { GoodsInfo = goods, Owner = this }, Owner = this };
        h.messageBoxWindow = Super.ShowMessageBoxConfirm(parcelPart.Container, Global.GetLang("物品"), Global.GetLang("确定使用该物品？"), h.HandleGoodsModifyClosed);
    }

    /// <summary>The wedding window: its date picker sets the date; its close calls back.</summary>
    public void OpenHunYanPart(int type, int page, object data, DPSelectedItemEventHandler closeCallBack)
    {
        // Forwards to the three-argument overload below.
        OpenHunYanPart(type, page, closeCallBack);
    }

    public void OpenHunYanPart(int type, int page, DPSelectedItemEventHandler closeCallBack)
    {
        HunYanHandler h = new HunYanHandler { closeCallBack = closeCallBack, Owner = this };
        m_HunYanPart = NewPart<HunYanPart>(ref hunYanWindow, "婚宴", h.HandleHunYanSelected, h.HandleHunYanClosed);
    }

    public void CloseHunYanWindow()
    {
        Close(ref hunYanWindow);
    }

    /// <summary>The number keyboard: a number typed goes into the label and to the handler.</summary>
    public void ShowNumberKeyboardPart(UILabel label, DPSelectedItemEventHandler selected)
    {
        NumberKeyboardHandler h = new NumberKeyboardHandler { label = label, DPSelectedItem = selected, Owner = this };
        // Cancel runs its own handler; the caller's selected callback and label reach the typed
        // number only through HandleNumKeyboardSelected.
        NumKeyboardPart = NewPart<NumberKeyboardPart>(ref numberKeyboardWindow, "数字键盘", h.HandleNumKeyboardSelected, h.HandleNumKeyboardCancel);
    }

    public void CloseNumberKeyboardPart()
    {
        Close(ref numberKeyboardWindow);
    }

    public void ShowTianTiJingSaiWindow()
    {
        TianTiArenaHandler h = new TianTiArenaHandler { Owner = this };
        // As with the meditation, the window field lives on the handler, so PlayZone has no Close
        // method for it.
        NewPart<TianTiArenaPart>(ref h.tianTiArenaPartWindow, "天梯竞赛", h.HandleTianTiSelected, h.HandleTianTiClosed);
    }

    /// <summary>The goods that can be equipped: the one chosen goes to the handler.</summary>
    public void ShowAvailableGoodsWindow(DPSelectedItemEventHandler equipGoodsCallBack)
    {
        // There is no close handler, so closing runs nothing. The callback is kept on the handler
        // and may be null, as the menu entry passes.
        availableGoods = NewPart<AvailableGoodsPart>(ref availableGoodsWindow, "可用物品", new EquipGoodsHandler { equipGoodsCallBack = equipGoodsCallBack, Owner = this }.HandleEquipGoodsSelected, null);
    }

    public void CloseAvailableGoodsWindow()
    {
        Close(ref availableGoodsWindow);
    }

    /// <summary>The fluorescent diamonds, with the diamond upgrade (its inlay) or dig (its soul comet stones) off them; their choices go to its handler.</summary>
    public void ShowFluorescentDiamondWindow(FluorescentOpenTypes openType)
    {
        ShowPart<FluorescentDiamondPart>("萤石", OnFluorescentDiamondItemSelected);
        // ShowPart keeps its windows in partWindows by part type. TryGetValue copies that window
        // into fluorescentDiamondWindow, which has to happen before ShowDiamondUplevelWindow below
        // sets CloseRequested on it.
        partWindows.TryGetValue(typeof(FluorescentDiamondPart), out fluorescentDiamondWindow);
        if (openType == FluorescentOpenTypes.DiamondInlay)
            ShowDiamondUplevelWindow(OnFluorescentDiamondItemSelected);
        else
            ShowDiamondDigAnimationWindow(OnFluorescentDiamondItemSelected);
    }

    /// <summary>The diamond upgrade off the fluorescent diamonds: closing those closes it too.</summary>
    public void ShowDiamondUplevelWindow(DPSelectedItemEventHandler uplevelCallBack)
    {
        DiamondUplevelHandler h = new DiamondUplevelHandler { uplevelCallBack = uplevelCallBack, Owner = this };
        diamondUplevel = NewPart<DiamondUplevelPart>(ref diamondUplevelWindow, "宝石升级", h.HandleDiamondUplevelSelected, h.HandleDiamondUplevelClosed);
        // Assignment replaces any earlier close delegate of the fluorescent window. Closing it
        // runs the upgrade handler's fluorescent close with null args and answers true.
        // fluorescentDiamondWindow must already be set, as ShowFluorescentDiamondWindow does
        // first.
        fluorescentDiamondWindow.CloseRequested = (s, e) =>
        {
            h.HandleFluorescentDiamondClosed(s, null);
            return true;
        };
    }

    public void CloseDiamondUplevelWindow()
    {
        Close(ref diamondUplevelWindow);
    }

    public void ShowDiamondDigAnimationWindow(DPSelectedItemEventHandler digTypeCallBack)
    {
        DiamondDigHandler h = new DiamondDigHandler { digTypeCallBack = digTypeCallBack, Owner = this };
        // Like the fluorescent close above, a close request passes null args to the handler and
        // answers true.
        diamondDigAnimation = NewPart<DiamondDigAnimationPart>(ref diamondDigWindow, "宝石挖掘", h.HandleDiamondDigSelected, (s, e) =>
        {
            h.HandleDiamondDigClosed(s, null);
            return true;
        });
    }

    public void CloseDiamondDigAnimationWindow()
    {
        Close(ref diamondDigWindow);
    }

    public void CloseKuafuLianshaWindow()
    {
        Close(ref KuafuLianshaWindow);
    }

    /// <summary>Tells the player the game must be reloaded (the server's command); the reload button reloads it.</summary>
    public void ShowReLoadMessageBox(string text)
    {
        ReLoadMessageHandler h = new ReLoadMessageHandler { root = Root, Owner = this };
        // Built by hand around a ZhangHaoJingGao part because that box reports its result through
        // MessageBoxClosed rather than a selection delegate.
        h.messageBoxWindow = U3DUtils.NEW<GChildWindow>();
        InitChildWindow(h.messageBoxWindow, Global.GetLang("提示"));
        Root.Children.Add(h.messageBoxWindow);
        h.messageBoxPart = U3DUtils.NEW<ZhangHaoJingGao>();
        h.messageBoxPart.InitPart(text, new[] { Global.GetLang("重新加载") });
        h.messageBoxWindow.SetContent(h.messageBoxWindow.BodyPresenter, h.messageBoxPart, 0, 0);
        h.messageBoxPart.MessageBoxClosed = (s, e) =>
        {
            // A return of 0 (the single reload button) becomes ID 101, and any other return
            // becomes -1. The selection handler always runs before the close handler.
            h.HandleReLoadSelected(s, new DPSelectedItemEventArgs { ID = h.messageBoxPart.MyMessageBoxPartReturn == 0 ? 101 : -1 });
            h.HandleMessageBoxClosed(s, e);
        };
    }
}
