using System;
using System.Collections;
using System.Collections.Generic;
using AldaRix.GameEngine.Decoration;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Tools;
using UnityEngine;

/// <summary>
/// The main screen's windows. Each opens as the seed's banquet window does (PlayZone.cs, yanHuiWindow): a child
/// window made and titled, added to the container, showing its part, whose choices go to the handler; closing
/// takes it off and clears it.
/// </summary>
public partial class PlayZone
{
    /// <summary>
    /// One window per part type. The entry is removed when its window closes, so the next
    /// OpenPartWindow for that type builds a fresh window.
    /// </summary>
    private readonly Dictionary<Type, GChildWindow> partWindows = new Dictionary<Type, GChildWindow>();
    private static Dictionary<string, int> taskManagerTabIndex;
    private static Dictionary<string, int> giftBagsTabIndex;
    private static Dictionary<string, int> personalInfoTabIndex;

    private GChildWindow m_BaodianGuideWindow;
    private GChildWindow skipWindow;
    private GChildWindow npcDialogWindow;
    private GChildWindow npcLuaDialogWindow;
    private GChildWindow taskManagerWindow;
    private GChildWindow giftBagsWindow;
    private GChildWindow personalInfoWindow;
    private GChildWindow yanHuiWindow;
    private YanHuiCanJiaPart yanhuiJoinPart;
    private NPCDoingTasksPart NpcDoingTasksPart;
    private NPCNewTasksPart NpcNewTasksPart;
    private GiftBagPart giftBagPart;
    private MeetGiftPart meetGifPart;
    private LoginTimeGiftPart loginTimeGiftPart;
    private OnlineGiftPart onlingGiftPart;
    private CampaignGiftPart campaignFiftPart;
    private ActivitiesGiftPart activitiesGiftPart;
    private ServerNoticePart activityServerNoticePart;
    private PersonalInfoPart activityPersonalInfoPart;

    /// <summary>A new window of the main screen showing the part.</summary>
    private GChildWindow NewWindow(string title, SpriteSL part, ChildWindowCloseEventHandler closeRequested)
    {
        // The window joins the container before its content is set. CloseRequested is assigned,
        // not added to, so passing null leaves the window with no close handler, as the skip
        // window does.
        GChildWindow window = U3DUtils.NEW<GChildWindow>();
        InitChildWindow(window, title);
        Container.Children.Add(window);
        window.ModalType = ChildWindowModalType.BlackBak;
        window.SetContent(window.BodyPresenter, part, 0, 0);
        window.CloseRequested = closeRequested;
        return window;
    }

    /// <summary>Opens the window of a part of that type (once); its close button closes it.</summary>
    private T OpenPartWindow<T>(string title) where T : SelectablePart
    {
        GChildWindow window;
        // A recorded window is reused, and its part, the first child of its body, is returned. A
        // null entry counts as absent, and a new window replaces it.
        if (partWindows.TryGetValue(typeof(T), out window) && window != null)
            return window.BodyPresenter[0] as T;
        T part = U3DUtils.NEW<T>();
        // The close handler closes by type, so it acts on whichever window is recorded for T when
        // it runs.
        partWindows[typeof(T)] = NewWindow(Global.GetLang(title), part, (s, e) => ClosePartWindow<T>());
        return part;
    }

    private bool ClosePartWindow<T>()
    {
        GChildWindow window;
        if (partWindows.TryGetValue(typeof(T), out window))
            CloseChildWindow(window);
        // The entry is removed even if no window was recorded, so closing twice does nothing more.
        // The result is always true.
        partWindows.Remove(typeof(T));
        return true;
    }

    /// <summary>
    /// Takes the field by ref so the caller's field itself is cleared. A second call on the same
    /// field does nothing.
    /// </summary>
    private static void Close(ref GChildWindow window)
    {
        if (window != null)
            window.Close();
        window = null;
    }

    /// <summary>Waits for the end of the frame, then calls the handler.</summary>
    private IEnumerator<bool> WaitForEndOfFrameEX(DPSelectedItemEventHandler handler)
    {
        // The coroutine runs on its own. This iterator ends at its first step without yielding a
        // value.
        StartCoroutine(InvokeAtEndOfFrame(handler));
        yield break;
    }

    /// <summary>The guide's handbook: its choice calls back and leads the guide.</summary>
    public void ShowBaodianGuideWindow(DPSelectedItemEventHandler callback)
    {
        BaodianGuideWindowHandler h = new BaodianGuideWindowHandler { callback = callback, Zone = this };
        SelectablePart part = U3DUtils.NEW<SelectablePart>();
        part.DPSelectedItem = h.OnBaodianGuideSelected;
        m_BaodianGuideWindow = NewWindow(Global.GetLang("游戏宝典"), part, h.OnCloseRequested);
        // Only the handbook resets the modal position right after opening; the guide window does
        // not.
        h.ResetModalPosition(this, null);
    }

    /// <summary>The guide's window: its choice calls back and leads the guide.</summary>
    public void ShowGuideWindow(DPSelectedItemEventHandler callback)
    {
        GuideWindowHandler h = new GuideWindowHandler { callback = callback, Zone = this };
        SelectablePart part = U3DUtils.NEW<SelectablePart>();
        part.DPSelectedItem = h.OnGuideItemSelected;
        // Both guide windows are kept in m_BaodianGuideWindow, so CloseBaodianGuideWindow closes
        // whichever of them opened last.
        m_BaodianGuideWindow = NewWindow(Global.GetLang("新手指导"), part, h.OnWindowClose);
    }

    public void CloseBaodianGuideWindow()
    {
        Close(ref m_BaodianGuideWindow);
    }

    /// <summary>The window that skips the decoration's show.</summary>
    public void ShowSkipWindow(GDecoration deco)
    {
        SelectablePart part = U3DUtils.NEW<SelectablePart>();
        part.DPSelectedItem = new SkipWindowHandler { deco = deco, Zone = this }.OnSkipSelected;
        skipWindow = NewWindow(Global.GetLang("跳过"), part, null);
    }

    public void ClosSkipWindow()
    {
        Close(ref skipWindow);
    }

    public void CloseNPCDialogWindow()
    {
        Close(ref npcDialogWindow);
    }

    public void CloseNPCLuaDialogWindow()
    {
        Close(ref npcLuaDialogWindow);
    }

    /// <summary>A window of tabs, each showing its part.</summary>
    private GChildWindow ShowTabWindow(string title, string[] tabs, out GTabControl tabControl, ChildWindowCloseEventHandler closeRequested)
    {
        // Each tab is 60 by 25, and the body starts 25 down, below the row of tabs.
        tabControl = U3DUtils.NEW<GTabControl>();
        tabControl.BodyTop = 25;
        foreach (string tab in tabs)
            tabControl.AddItem(60, 25, 0, "", "", "", "", Global.GetLang(tab));
        return NewWindow(Global.GetLang(title), tabControl, closeRequested);
    }

    public void ShowTaskManagerWindow()
    {
        TaskManagerTabHandler h = new TaskManagerTabHandler { Zone = this };
        // h.TabControl is filled through the out parameter before the handler's events are wired
        // to it.
        taskManagerWindow = ShowTabWindow("任务", new[] { "可接任务", "进行任务" }, out h.TabControl, h.OnCloseRequested);
        h.TabControl.SelectionChanged = h.OnTabSelected;
        NpcDoingTasksPart = U3DUtils.NEW<NPCDoingTasksPart>();
        NpcDoingTasksPart.DPSelectedItem = h.OnTaskSelected;
        NpcNewTasksPart = U3DUtils.NEW<NPCNewTasksPart>();
        NpcNewTasksPart.DPSelectedItem = h.OnTaskTabSelected;
    }

    public void CloseTaskManagerWindow()
    {
        Close(ref taskManagerWindow);
    }

    /// <summary>The server's list of the tasks the role can take: the task manager's part shows them.</summary>
    public void RefreshNewTasks(List<int> taskIDs)
    {
        // Does nothing until the task manager has been opened once, since the part is made there.
        if (NpcNewTasksPart != null)
            NpcNewTasksPart.ShowLines(NPCNewTasksPart.Titles(taskIDs));
    }

    /// <summary>The gift bags on the page's tab.</summary>
    public void ShowGiftBagsWindow(bool fromIcon, int page)
    {
        GiftBagsTabHandler h = new GiftBagsTabHandler { Zone = this };
        giftBagsWindow = ShowTabWindow("礼包中心", new[] { "等级礼包", "邀请奖励", "登陆时间", "在线奖励", "庆典礼包", "活动礼包" }, out h.TabControl, h.OnGiftBagsCloseRequested);
        h.TabControl.SelectionChanged = h.OnGiftTabSelected;
        giftBagPart = U3DUtils.NEW<GiftBagPart>();
        meetGifPart = U3DUtils.NEW<MeetGiftPart>();
        loginTimeGiftPart = U3DUtils.NEW<LoginTimeGiftPart>();
        onlingGiftPart = U3DUtils.NEW<OnlineGiftPart>();
        campaignFiftPart = U3DUtils.NEW<CampaignGiftPart>();
        activitiesGiftPart = U3DUtils.NEW<ActivitiesGiftPart>();
        // SelectionChanged is wired before the parts are made, so the page is selected only after
        // all six exist.
        h.TabControl.SelectItem(page);
    }

    public void CloseGiftBagsWindow()
    {
        Close(ref giftBagsWindow);
    }

    /// <summary>The personal info on the page's tab (the server notice's where asked).</summary>
    public void ShowPersonalInfoWindow(bool showNotice, int page)
    {
        PersonalInfoTabHandler h = new PersonalInfoTabHandler { Zone = this };
        personalInfoWindow = ShowTabWindow("个人信息", new[] { "个人页面", "服务器公文" }, out h.TabControl, h.OnPersonalInfoCloseRequested);
        h.TabControl.SelectionChanged = h.OnPersonalTabSelected;
        activityServerNoticePart = U3DUtils.NEW<ServerNoticePart>();
        activityPersonalInfoPart = U3DUtils.NEW<PersonalInfoPart>();
        // showNotice overrides page and opens the second tab, index 1.
        h.TabControl.SelectItem(showNotice ? 1 : page);
    }

    public void ClosePersonalInfoWindow()
    {
        Close(ref personalInfoWindow);
    }

    /// <summary>Asks the player to confirm the escort; OK opens the escort.</summary>
    public void ShowOpenYangGongHintWindow()
    {
        YangGongMessageBoxHandler h = new YangGongMessageBoxHandler { Zone = this };
        // The message box window is kept on the handler, which also receives its close callback.
        h.messageBoxWindow = Super.ShowMessageBoxConfirm(Root, Global.GetLang("护送"), Global.GetLang("是否开始护送？"), h.OnMessageBoxClosed);
    }
}
