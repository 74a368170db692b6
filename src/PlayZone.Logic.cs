/*
 * Builds the main screen's team box, wizard part and quick bar, registers the function, shortcut
 * and goods menu buttons, and dispatches function menu choices. Menu entries are strings holding a
 * number, a 0 and a title. The function menu's numbers from 100 to 122 are handled here by a
 * switch, and any other ID goes on to OnFunctionMenuItemSelected. The rest are openers and closers
 * built on ShowPart, ClosePartWindow, NewPart and partWindows, plus two guarded prompts: the
 * out-of-drug prompt is skipped once the scene says so, and a flag keeps to one meditate box at a
 * time.
 */
using System;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// Selects the recycle window's title: Pet gets the pet title, and any other value gets the
/// equipment title.
/// </summary>
public enum HuiShouType
{
    Equipment,
    Pet,
}

/// <summary>
/// The main screen's team box, quick bar, function and shortcut menus, shop, VIP, chat and other role's windows
/// (PlayZone.FunctionMenuHandlers.cs holds their handlers): each opens its part with the handler that file holds for it.
/// </summary>
public partial class PlayZone
{
    private QuickBar MainQuickBar;
    private VIPPart vipPart;
    private GChildWindow PortableBagWindow, vipWindow;
    private NoTitleWindow AutoFightingNoDrugDialogBoxWindow;
    /// <summary>
    /// Set when the meditate box opens and cleared in that window's close request delegate.
    /// </summary>
    private bool IsMeditateMsgBoxShowing;

    /// <summary>
    /// The numbers from 100 to 122 match the cases of OnFunctionMenuWindowSelected one for one; for
    /// example 101 VIP opens ShowVIPWindow and 122 家族 opens the family window. Numbers 0 to 7 reach
    /// its default branch.
    /// </summary>
    private static readonly string[] FunctionMenu =
    {
        "0:0:邮件", "1:0:自动挂机", "2:0:世界导航", "3:0:异常", "4:0:分享", "5:0:视频", "6:0:互动", "7:0:Google",
        "100:0:膜拜", "101:0:VIP", "102:0:军团任务", "103:0:幸运抽奖", "104:0:荣耀殿堂", "105:0:跨服掠夺", "106:0:掠夺服务器", "107:0:掠夺竞标",
        "108:0:服务器信息", "109:0:视频预览", "110:0:规则", "111:0:觉醒商店", "112:0:选择出战", "113:0:掠夺次数", "114:0:势力", "115:0:要塞",
        "116:0:天使神殿", "117:0:积分回收", "118:0:组队设置", "119:0:提炼", "120:0:星运兑换", "121:0:宝库大奖", "122:0:家族",
    };
    /// <summary>
    /// The shortcut numbers are not contiguous; every choice goes to OnShortcutMenuItemSelected.
    /// </summary>
    private static readonly string[] ShortcutMenu = { "1:0:商城", "2:0:随身仓库", "3:0:市场", "6:0:一键回收", "10:0:回收装备", "11:0:回收宠物", "12:0:砸蛋仓库" };

    private void InitLogicParts()
    {
        // The team box goes into the container, and a member choice goes to
        // OnTeamMemberItemSelected.
        GameTeamGroupBox = U3DUtils.NEW<TeamGroupBox>();
        GameTeamGroupBox.DPSelectedItem = OnTeamMemberItemSelected;
        Container.Children.Add(GameTeamGroupBox);
        _SystemWizardPart = U3DUtils.NEW<SystemWizardPartMU>();
        Container.Children.Add(_SystemWizardPart);
        MainQuickBar = U3DUtils.NEW<QuickBar>();
        MainQuickBar.DPSelectedItem = OnSkillItemSelected;
        BottomMenu.Add(MainQuickBar);
        // The menus are built when the button is pressed, from the static arrays above.
        AddMenuButton("功能菜单", () => ShowMenu("功能菜单", FunctionMenu, OnFunctionMenuWindowSelected));
        AddMenuButton("快捷", () => ShowMenu("快捷", ShortcutMenu, (s, e) => OnShortcutMenuItemSelected(s, e)));
        StartCoroutine(DelayedTimeSync());
        InitHintQueue();
        AddMenuButton("物品菜单", ShowQuickItemMenu);
        RoleNameText.MouseLeftButtonUp = (s, e) => ShowLeaderPopupMenu();
    }


    /// <summary>The function menu: the windows no seed line opens (IDs from 100) open here under their titles, the rest go to the seed's handler.</summary>
    private void OnFunctionMenuWindowSelected(object s, DPSelectedItemEventArgs e)
    {
        // For example, ID 116 calls OnAngelTempleClicked with null args, while 4 (分享) falls to the
        // default branch.
        switch (e.ID)
        {
            case 100: ShowNPCMobaiWindow(); break;
            case 101: ShowVIPWindow(); break;
            case 102: ShowArmyGroupRenWuPart(); break;
            case 103: ShowXingyunChoujiangWindow(); break;
            case 104: ShowZhanMengLianSaiGloryhallWindow(); break;
            case 105: ShowKuaFuPlunderPart(); break;
            case 106: ShowKuaFuPlunderSeverListPart(); break;
            case 107: ShowKuaFuPlunderBiddingPart(); break;
            case 108: ShowKuaFuPlunderServerInFPart(); break;
            case 109: ShowActivityCommonShiPinPreviewPart(); break;
            case 110: ShowChangeableRuleWindow(); break;
            case 111: ShowJueXingShopWindow(); break;
            case 112: ShowKuaFuPlunderChoseFightWindow(); break;
            case 113: ShowKuaFuPlunderActionNumberWindow(); break;
            case 114: ShowShiLiSelectPart(); break;
            case 115: ShowFortressPart(); break;
            case 116: OnAngelTempleClicked(this, null); break;
            case 117: ShowJiFenHuiShouWindow(); break;
            case 118: ShowTeamOptionWindow(); break;
            case 119: ShowTiLianWindow(); break;
            case 120: ShowXingYunExchangeWindow(); break;
            case 121: ShowBaokuDaJiangWindow(); break;
            case 122: ShowFamilyWindow(0, true); break;
            default: OnFunctionMenuItemSelected(s, e); break;
        }
    }

    public void ShowGoogleWindow() { m_GooglePart = NewPart<GooglePart>(ref m_GoogleWindow, "Google", OnGoogleSelected, null); }
    public void ShowNPCMobaiWindow() { ShowPart<NPCDialogMobaiPart>("膜拜", OnNpcMobaiWindowSelected); }
    public void CloseNPCMobaiWindow() { ClosePartWindow<NPCDialogMobaiPart>(); }

    /// <summary>Out of drugs in the auto fight: go back to buy them, or stop the auto fight; once 回城 was chosen it goes back without asking.</summary>
    public void ShowAutoFightNoDrugDialog()
    {
        // The flag is read from the scene kept in the scene field, which was taken when this
        // PlayZone was constructed.
        if (scene.NoHintNoDrugGoBack)
        {
            GameInstance.Game.SpriteGoBackCity();
            return;
        }
        // The box is kept in a field; its answer goes to OnAutoFightNoDrugDialogClosed, with 回城 as
        // the first button and 取消挂机 as the second.
        AutoFightingNoDrugDialogBoxWindow = Super.ShowDialogBox(Root, Global.GetLang("自动挂机药品已用完，是否回城补充？"),
            new[] { Global.GetLang("回城"), Global.GetLang("取消挂机") }, OnAutoFightNoDrugDialogClosed, false);
    }

    /// <summary>Asks whether to stop meditating (the role meditates).</summary>
    public void ShowMeditateMsgBox()
    {
        // A second request while the box is up is ignored.
        if (IsMeditateMsgBoxShowing)
            return;
        IsMeditateMsgBoxShowing = true;
        // A choice closes the box before OnMeditateMsgBoxClosed runs; option 0 stops meditating
        // and option 1 continues.
        NPCDialogPart box = ShowPart<NPCDialogPart>("冥想", (s, e) => { ClosePartWindow<NPCDialogPart>(); OnMeditateMsgBoxClosed(s, e); });
        // ShowPart has just put the window into partWindows, so this lookup finds it. The close
        // request clears the flag and answers with ClosePartWindow's result.
        partWindows[typeof(NPCDialogPart)].CloseRequested = (s, e) => { IsMeditateMsgBoxShowing = false; return ClosePartWindow<NPCDialogPart>(); };
        box.AddOption(Global.GetLang("停止冥想"), 0, 0);
        box.AddOption(Global.GetLang("继续冥想"), 1, 0);
    }

    public void CloseNPCSaleWindow() { ClosePartWindow<NPCSalePart>(); }
    public void ProcessMallEvent(int goodsID) { ShowMallWindow(false, 0, goodsID); }
    public void ProcessMarketEvent(int page, int roleID, string roleName) { ShowMarketWin(); }
    public void ShowYijianChushouWindow(HuiShouType type) { ShowPart<YijianChushouPart>(type == HuiShouType.Pet ? "回收宠物" : "回收装备", HandleYijianChushouSelected); }
    public void ShowDigTreasureByYaoShiWindow(bool fromBag, int goodsID) { ShowPart<DigTreasureByYaoShiPart>("钥匙挖宝", null).ShowLines(ConfigGoods.GetGoodsName(goodsID)); }
    public void ShowDigTreasureWindow(bool fromBag)
    {
        digtrPart = ShowPart<DigTreasurePart>("挖宝", null);
        // The part handles its own selections; its close request goes to HandleDigTreasureClosing.
        digtrPart.DPSelectedItem = digtrPart.OnSelected;
        partWindows[typeof(DigTreasurePart)].CloseRequested = HandleDigTreasureClosing;
    }
    /// <summary>The dig's goods pack (the server's answer): what it holds until taken.</summary>
    public void RefreshDigTreasure()
    {
        if (digtrPart != null)
            digtrPart.ShowGoods(Global.Data.CurrentGoodsPackListData ?? new System.Collections.Generic.List<Server.Data.GoodsData>());
    }
    /// <summary>
    /// The line is the localized 技能 text, a space and the ID, so skill 12 shows as that text
    /// followed by " 12".
    /// </summary>
    public void ProcessSkillEvent(int skillID, bool fromMenu) { ShowPart<SkillPart>("技能", null).ShowLines(Global.GetLang("技能") + " " + skillID); }
    public void ProcessHorseEvent(bool openWindow) { ShowPart<HorsePart>("坐骑", null); }
    public void ProcessPetEvent(bool openWindow) { ShowPart<PetPart>("宠物", null); }

    public void ShowVIPWindow()
    {
        vipPart = U3DUtils.NEW<VIPPart>();
        // VIP choices go through the mall's selection handler.
        vipPart.DPSelectedItem = OnMallItemSelected;
        vipWindow = NewWindow(Global.GetLang("VIP"), vipPart, OnVipWindowClosed);
    }

    public void CloseVIPWindow() { Close(ref vipWindow); vipPart = null; }
    public void CloseMUVipWindow() { ClosePartWindow<MUVipPart>(); }
    public void CloseChongZhiWindow() { ClosePartWindow<ChongZhiPart>(); }
    public void CloseGameChatBoxWindow() { ClosePartWindow<ChatBox>(); GameChatBox = null; }
    public void ShowChatBoxEmotionContainerWindow() { ShowPart<ChatEmotionContainerPart>("表情", OnChatEmotionItemSelected); }
    public void CloseChatEmotionContainerWindow() { ClosePartWindow<ChatEmotionContainerPart>(); }
    public void CloseArmyTeQuanpart() { ClosePartWindow<ArmyTeQuanpart>(); }
    public void CloseInteractionWindow() { ClosePartWindow<InteractionPart>(); }
    public void CloseTopListWindow() { ClosePartWindow<TopListPart>(); }
    public void CloseGongnengIconWindow() { ClosePartWindow<GongnengIconPart>(); }
    public void ShowEmailWindow(bool fromMenu, string to) { ProcessEmailEvent(); }
    public void ShowWorldNavigationWindow(bool fromMenu) { ShowPart<WorldNavigationPart>("世界导航", HandleWorldNavigationItemSelected); }
    public void ShowVideoWindow() { ShowShiPinPart(0); }
    public void ShowGonggaoWindow(string notice) { StartCoroutine(LoadGongGaoContent(notice)); }
    public void ShowFeedbackWindow() { ShowPart<FeedbackPart>("反馈", null); }
    public void ShowSetSecondPasswordWindow() { ShowPart<SetSecondPasswordPart>("设置二级密码", null); }
    public void ShowSecondPasswordOptionsWindow() { ShowPart<SecondPasswordOptionsPart>("二级密码", null); }

    /// <summary>Another role's attributes (the server's answer to asking for them).</summary>
    public void ShowOtherAttributeWindow(Server.Data.RoleData role)
    {
        // OtherRoleData is set before the part opens, so it already holds this role when the part
        // shows; the window title is the role's name, not localized.
        Global.Data.OtherRoleData = role;
        ShowPart<OtherAttributePart>(role.RoleName, (s, e) => OnOtherAttributeItemSelected(s, e)).ShowRole(role);
    }

    public void CloseOtherAttributeWindow() { ClosePartWindow<OtherAttributePart>(); }

    /// <summary>Opens the chat box in a private chat with the role.</summary>
    public void PrivateChat(string roleName)
    {
        ShowGameChatBoxWindow(4, roleName);
    }
}
