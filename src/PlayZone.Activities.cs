/*
 * Builds the main screen's row of activity icons and its menu buttons, then asks the server for
 * its activity icon data. Nearly every window here opens through ShowPart, which opens the part by
 * type and title and wires its DPSelectedItem to a handler; the matching Close method closes it by
 * the same type. Some windows also keep their open part in a field, which the Close method sets
 * back to null. The first world and the league's enter box are built another way: one sits
 * directly on Root, the other in a child window of its own.
 */
using System;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using UnityEngine;

public enum MUVipWindowTypes
{
    VIP_WINDOW_TEHUI = 2,
}

/// <summary>
/// The main screen's activity icons, its settings, stall, marriage and result windows, and the windows of
/// PlayZone.ActivityHandlers.cs: each opens its part with the handler those files hold for it.
/// </summary>
public partial class PlayZone
{
    /// <summary>
    /// Parent of every activity icon; AddActivityIcon reads its Count to place each new icon, so it
    /// must exist before the first icon is added.
    /// </summary>
    private Canvas ActivityIcons;
    /// <summary>
    /// Kept apart from the other icons so code outside InitActivityIcons can reach these particular
    /// icons after the row is built.
    /// </summary>
    private GIcon JieriHuodongIcon, HefuHuikuiIcon, WeiDuanHaoLiIcon;
    private GIcon BaoKuIcon, DengluDaliIcon, XinQuDaLiIcon, VipIcon;
    /// <summary>
    /// Each part field below holds its open part while its window is shown; the close methods that
    /// pair with a field set it back to null.
    /// </summary>
    private ZaDanCangKuPart zadancangkuPart;
    private FirstWorldPart firstWorldPart;
    private GamePayerRolePart gamePayerRolePart;
    private GuardStatuePart guardStatue;
    private MarryLoveTockenPart m_MarryLoveTockenPart;
    private SelectDatePart m_SelectDatePart;
    private StallPart m_StallPart;
    private StallOutLineSetPart m_StallOutLineSetPart;
    private JiaoYiSuoPart m_JiaoYiSuoPart;
    private ShiPinPart m_ShiPinPart;
    /// <summary>
    /// Child windows of the video part, the illustrated book and the cross-server plunder count,
    /// held by reference.
    /// </summary>
    private GChildWindow m_ShiPinPartWindow, m_TuJianWindow, mKuaFuPlunderActionNumberPartWind;

    /// <summary>
    /// Makes an icon whose name is the key text, whose label is that key's translated text, and
    /// whose click runs the handler. It is placed 60 units right of the one before it, from
    /// ActivityIcons.Count before the add: the first icon sits at 0, the second at 60, the
    /// fifteenth at 840.
    /// </summary>
    private GIcon AddActivityIcon(string text, MouseLeftButtonUpEventHandler clicked)
    {
        GIcon icon = U3DUtils.NEW<GIcon>();
        icon.Name = text;
        icon.Text = Global.GetLang(text);
        icon.MouseLeftButtonUp = clicked;
        Canvas.SetLeft(icon, ActivityIcons.Count * 60);
        ActivityIcons.Add(icon);
        return icon;
    }

    /// <summary>
    /// Creates the icon canvas and adds it to the container before any AddActivityIcon call,
    /// because that method reads the canvas's Count. Without this order the first icon would fail
    /// on a null canvas.
    /// </summary>
    private void InitActivityIcons()
    {
        ActivityIcons = new Canvas { Name = "ActivityIcons" };
        Container.Children.Add(ActivityIcons);
        // Icons go left to right in call order, so moving a line here moves that icon's place in
        // the row. Only icons that later code needs are kept in fields.
        AddActivityIcon("每日好礼", OnMeiriHaoliClicked);
        JieriHuodongIcon = AddActivityIcon("节日", OnJieriHuodongClicked);
        HefuHuikuiIcon = AddActivityIcon("合服回馈", OnHefuHuikuiClicked);
        AddActivityIcon("登录抽奖", OnDengluChoujiangClicked);
        AddActivityIcon("充值返利", OnChongzhiFanliClicked);
        WeiDuanHaoLiIcon = AddActivityIcon("微端好礼", OnWeiDuanHaoLiClicked);
        BaoKuIcon = AddActivityIcon("宝库", OnBaoKuClicked);
        AddActivityIcon("礼包4", OnGiftBag4Clicked);
        AddActivityIcon("礼包5", OnGiftBag5Clicked);
        DengluDaliIcon = AddActivityIcon("登陆大礼", OnDengluDaliClicked);
        XinQuDaLiIcon = AddActivityIcon("新区活动", OnXinQuDaLiClicked);
        VipIcon = AddActivityIcon("VIP特惠", OnVipClicked);
        AddActivityIcon("首充大礼", HandleShouChongDaLiClick);
        AddActivityIcon("激情回馈", HandleJiqinHuikuiClick);
        AddActivityIcon("月度大转盘", HandleYueduDazhunpanClick);
        // The menu buttons go through AddMenuButton, not the icon row, so they do not change the
        // icons' places. The lambdas adapt handlers whose signatures don't match a plain call.
        AddMenuButton("摆摊", OpenBaiTan);
        AddMenuButton("仙境", ShowFirstWorldWindow);
        AddMenuButton("传送戒指", () => TeleportToLastAutoRoad(null));
        AddMenuButton("牢房", () => OnLaoFangRequested(this, EventArgs.Empty));
        AddMenuButton("交易所", OpenJiaoYiSuo);
        AddMenuButton("我要变强", ShowBianQiang);
        AddMenuButton("邀请", () => ShowInviteWindow(true));
        AddMenuButton("炫富", ShowXuanFuWindow);
        // Sent after every icon and button exists, so the server's answer has something to act on.
        GameInstance.Game.SpriteGetPartData(TCPGameServerCmds.CMD_SPR_GETHUODONGICONS);
    }

    /// <summary>Opens the part's window with the handler of its choices.</summary>
    private T ShowPart<T>(string title, DPSelectedItemEventHandler selected) where T : SelectablePart
    {
        T part = OpenPartWindow<T>(title);
        part.DPSelectedItem = selected;
        return part;
    }

    /// <summary>
    /// Each Is method reports through IsOpen whether that part type's window is open. Each Close
    /// method closes the window of the same type it was shown as.
    /// </summary>
    public void ShowMeiriHaoliWindow() { ShowPart<MeiriHaoliPart>("每日好礼", null); }
    public bool IsMeiriHaoliWindow() { return IsOpen<MeiriHaoliPart>(); }
    public void ShowJieriHuodongWindow(int page) { ShowPart<JieriHuodongPart>("节日活动", OnJieriHuodongIconSelected); }
    public bool IsJieriHuodongWindow() { return IsOpen<JieriHuodongPart>(); }
    public void ShowHefuHuikuiWindow(int page) { ShowPart<HefuHuikuiPart>("合服回馈", OnHefuHuikuiIconSelected); }
    public bool IsHefuHuikuiWindow() { return IsOpen<HefuHuikuiPart>(); }
    public void ShowDengluChoujiangWindow() { ShowPart<DengluChoujiangPart>("登录抽奖", OnDengluChoujiangChoice); }
    public bool IsDengluChoujiangWindow() { return IsOpen<DengluChoujiangPart>(); }
    public void CloseDengluChoujiangWindow() { ClosePartWindow<DengluChoujiangPart>(); }
    public void ShowChongzhiFanliWindow() { ShowPart<ChongzhiFanliPart>("充值返利", OnHuiKuiHuodongSelected); }
    public bool IsChongzhiFanliWindow() { return IsOpen<ChongzhiFanliPart>(); }
    public void ShowHuiKuiHuodongWindow() { ShowPart<HuiKuiHuodongPart>("回馈活动", null); }
    public void ShowWeiDuanHaoLiWindow() { ShowPart<WeiDuanHaoLiPart>("微端好礼", OnWeiDuanHaoLiIconSelected); }
    public bool IsWeiDuanHaoLiWindow() { return IsOpen<WeiDuanHaoLiPart>(); }
    /// <summary>
    /// The treasury icon opens the egg part; its choices go to the storage item handler.
    /// </summary>
    public void ShowZaDanWindow(bool fromIcon) { ShowPart<ZaDanPart>("宝库", OnCangKuItemSelected); }
    public bool IsShowingBaoKuDaJiangWindow() { return IsOpen<ZaDanPart>(); }
    public void OnGetDengluDaliLingquDataCompleted(int page) { ShowPart<DengluDaliPart>("登陆大礼", null); }
    public bool IsShowDengluDaliWindow() { return IsOpen<DengluDaliPart>(); }
    public bool IsShowHuoDongWindow() { return IsOpen<GiftBagsPart>(); }
    public void CloseHuoDongWindow() { ClosePartWindow<GiftBagsPart>(); }
    public bool IsShowNewVIPWindow() { return IsOpen<MUVipPart>(); }

    /// <summary>The first world over the whole screen, the main screen's UI hidden under it.</summary>
    public void ShowFirstWorldWindow()
    {
        if (firstWorldPart != null)
            return;
        firstWorldPart = U3DUtils.NEW<FirstWorldPart>();
        firstWorldPart.DPSelectedItem = OnFirstWorldClosed;
        Root.Children.Add(firstWorldPart);
        Super.SwitchSelfWindowAndMainUI(firstWorldPart.gameObject, true);
    }

    public void ShowSystemSettingWindow(int page) { ShowSystemSetting(); }

    /// <summary>
    /// Each check box gets an ID and its starting state from the saved settings;
    /// OnSystemSettingOptionSelected receives the choices by those IDs. The 200s are game and
    /// social options and the 300s display options. Some boxes show the inverse of their setting:
    /// 203 is checked when AutoAcceptTeamApply is false. Boxes 301 and 302 both come from
    /// GraphicsQuality, so exactly one of them starts checked: with GraphicsQuality true, 301 is
    /// checked and 302 is not.
    /// </summary>
    public void ShowSystemSetting()
    {
        SystemSettings set = Global.Data.SysSetting;
        SystemSettingPart part = ShowPart<SystemSettingPart>("系统设置", OnSystemSettingOptionSelected);
        part.AddCheckBox(201, "关闭音乐", set.CloseGameMusic);
        part.AddCheckBox(202, "关闭音效", set.CloseGameAudio);
        part.AddCheckBox(203, "拒绝组队申请", !set.AutoAcceptTeamApply);
        part.AddCheckBox(204, "拒绝交易", set.RefuseExchangeRequest);
        part.AddCheckBox(205, "拒绝私聊", set.RefusePrivateChat);
        part.AddCheckBox(206, "隐藏聊天弹窗", set.HideChatPopupWin);
        part.AddCheckBox(207, "隐藏其他角色", set.HideOtherRoles);
        part.AddCheckBox(208, "隐藏特效", set.HideGameEffect);
        part.AddCheckBox(301, "高画质", set.GraphicsQuality);
        part.AddCheckBox(302, "低画质", !set.GraphicsQuality);
        part.AddCheckBox(303, "锁定屏幕大小", set.ScreenLockSize);
        part.AddCheckBox(305, "隐藏全部", set.HideOtherRolesStatus);
        part.AddCheckBox(306, "隐藏他人翅膀", set.HideOtherRolesChiBangStatus);
    }

    public void CloseSystemSetting() { ClosePartWindow<SystemSettingPart>(); }
    public void ShowAutoPlayWindow(bool fromMenu) { ShowPart<AutoPart>("自动挂机", null); }
    /// <summary>
    /// The box offers one confirm button, and OnApplicationQuit is the callback the box is given.
    /// </summary>
    public void ExitGame() { Super.ShowMessageBoxExt(Global.GetLang("退出游戏"), Global.GetLang("是否退出游戏？"), 14, OnApplicationQuit, new[] { Global.GetLang("确定") }); }
    public void ShowFuhuo() { ShowPart<FuhuoPart>("复活", (s, e) => HandleMainPanelChoice(s, e)); }
    public void CloseFuhuo() { ClosePartWindow<FuhuoPart>(); }
    public void ShowReconnectionWindow() { ShowPart<ReconnectionPart>("断线重连", (s, e) => HandleReconnectChoice(s, e)); }
    public void CloseReconnectionWindow() { ClosePartWindow<ReconnectionPart>(); }

    /// <summary>
    /// The field is cleared after the window closes, so the cleared field tells other code the love
    /// token is no longer shown.
    /// </summary>
    public void CloseMarryTockenWindow() { ClosePartWindow<MarryLoveTockenPart>(); m_MarryLoveTockenPart = null; }
    public void OpenBuyRingPart(DPSelectedItemEventHandler closeCallBack) { ShowPart<BuyRingPart>("购买戒指", closeCallBack); }
    public void OpenLoveFuBenPart() { ShowPart<LoveFuBenPart>("爱情副本", null); }
    public void CloseJoinHunYanWindow() { ClosePartWindow<JoinHunYanPart>(); }
    /// <summary>
    /// The date picker's part is kept in m_SelectDatePart while open; OnSelectDateChoice handles
    /// the picked date.
    /// </summary>
    public void ShowSelectDateWindow() { m_SelectDatePart = ShowPart<SelectDatePart>("选择日期", OnSelectDateChoice); }
    public void CloseSelectDateWindow() { ClosePartWindow<SelectDatePart>(); m_SelectDatePart = null; }
    public void CloseArenaWindow() { ClosePartWindow<ArenaPart>(); }
    public void ShowArenaResultWindow() { ShowPart<ArenaResultPart>("竞技场结果", OnArenaResultClosed); }
    public void CloseArenaResultWindow() { ClosePartWindow<ArenaResultPart>(); }
    /// <summary>The league's call to its competition (the server's): entering goes to the server.</summary>
    public void ShowZhanMengLianSaiEnterBox()
    {
        // NewPart fills this local by ref; the selection lambda captures the same variable, so
        // Close(ref window) acts on the window NewPart made.
        GChildWindow window = null;
        NPCDialogPart box = NewPart<NPCDialogPart>(ref window, "战盟联赛", null, null);
        box.AddOption(Global.GetLang("进入"), 0, 0);
        box.AddOption(Global.GetLang("取消"), 1, 0);
        box.DPSelectedItem = (s, e) => { Close(ref window); OnZhanMengLianSaiEnterSelected(s, e); };
    }
    public void ShowZhanMengLianSaiCompetitionResultWindow() { ShowPart<ZhanMengLianSaiCompetitionResultPart>("战盟联赛结果", OnZhanMengResultClosed); }
    public void CloseZhanMengLianSaiCompetitionResultWindow() { ClosePartWindow<ZhanMengLianSaiCompetitionResultPart>(); }
    public void CloseLuolanchengzhanResultWindow() { ClosePartWindow<LuolanchengzhanResultPart>(); m_LuolanchengzhanResultPart = null; }
    public void ShowShareWindow(bool fromMenu) { ShowPart<SharePart>("分享", OnShareChoice); }
    public void CloseShareWindow() { ClosePartWindow<SharePart>(); }
    public void ShowInviteWindow(bool fromMenu) { ShowPart<InvitePart>("邀请", OnInviteChoice); }
    public void CloseInviteWindow() { ClosePartWindow<InvitePart>(); }
    public void ShowXuanFuWindow() { ShowPart<XuanFuPart>("炫富", OnXuanFuClosed); }
    public void CloseXuanFuWindow() { ClosePartWindow<XuanFuPart>(); }
    public void CloseOpenServerActiveWindow() { ClosePartWindow<ServerActivePart>(); }
    public void OpenJiaoYiSuo() { m_JiaoYiSuoPart = ShowPart<JiaoYiSuoPart>("交易所", OnJiaoYiSuoClosed); }
    public void CloseJiaoYiSuo() { ClosePartWindow<JiaoYiSuoPart>(); m_JiaoYiSuoPart = null; }
    public void CloseQiFuShuoMing() { ClosePartWindow<QiFuShuoMingPart>(); }
    public void ShowBianQiang() { ShowPart<BianQiangPart>("我要变强", OnBianQiangChoice); }
    public void CloseBianQiang() { ClosePartWindow<BianQiangPart>(); }

    public void ClosseShengWuSystem() { ClosePartWindow<ShengWuPart>(); }
    public void CloseChengJiuSystem() { ClosePartWindow<ChengJiuSystemPart>(); }
    public void CloseTianFuSystem() { ClosePartWindow<TianFuPart>(); }
    public void OpenBaiTan() { m_StallPart = ShowPart<StallPart>("摆摊", OnStallMenuItemSelected); }
    public void CloseBaiTan() { ClosePartWindow<StallPart>(); m_StallPart = null; }
    public void OpenOtherStall() { ShowPart<OtherStallPart>("他人摊位", OnOtherStallItemSelected); }
    public void CloseOtherStall() { ClosePartWindow<OtherStallPart>(); }
    /// <summary>
    /// Mode 2 gives the window the compact item handler, and any other mode gives it the normal
    /// one. The cast gives the conditional a delegate type, since two method groups alone have
    /// none.
    /// </summary>
    public void OpenWuPinShangJiaWindow(object goods, int mode)
    {
        ShowPart<WuPinShangJiaPart>("物品上架", mode == 2 ? (DPSelectedItemEventHandler)OnWuPinShangJiaCompactItemSelected : OnWuPinShangJiaItemSelected);
    }
    public void CloseWuPinShangJiaWindow() { ClosePartWindow<WuPinShangJiaPart>(); }
    public void OpenStallLog() { ShowPart<StallLogPart>("摆摊日志", OnStallLogItemSelected); }
    public void CloseStallLog() { ClosePartWindow<StallLogPart>(); }
    public void OpenStallOutLine() { m_StallOutLineSetPart = ShowPart<StallOutLineSetPart>("离线摆摊", OnStallOutLineSetItemSelected); }
    public void CloseStallOutLineSet() { ClosePartWindow<StallOutLineSetPart>(); m_StallOutLineSetPart = null; }
    public void CloseTuJian() { ClosePartWindow<TuJianPart>(); }
    public void ShowXingHunJinJie() { ShowPart<XingHunJinJiePart>("星魂进阶", OnXingHunJinJieItemSelected); }
    public void CloseXingHunJinJie() { ClosePartWindow<XingHunJinJiePart>(); }
    public void ShowGoodsPackViewWindow() { ShowPart<GoodsPackViewPart>("背包", OnGoodsPackViewItemSelected); }
    public void CloseGoodsPackViewWindow() { ClosePartWindow<GoodsPackViewPart>(); }
    public void ShowPiliangUseWindow() { ShowPart<PiliangUsePart>("批量使用", OnPiliangUseItemSelected); }
    public void ClosePiliangUseWindow() { ClosePartWindow<PiliangUsePart>(); }
    public void CloseHefuhuodongWindow() { ClosePartWindow<HefuhuodongPart>(); }
    public void LoadAdendaView() { ShowPart<AdendaView>("广告", OnAdendaItemSelected); }
    public void UnloadAdendaView(object s, DPSelectedItemEventArgs e) { ClosePartWindow<AdendaView>(); }
    /// <summary>
    /// ShowPart must run first: it is what makes the entry in partWindows for GuardStatuePart that
    /// the next line reads. Once CloseRequested is set, a close request runs
    /// OnGuardStatueCloseRequested, and the handler answers true.
    /// </summary>
    public void ShowGuardStatueWindow()
    {
        guardStatue = ShowPart<GuardStatuePart>("战斥堂", OnGuardStatueItemSelected);
        partWindows[typeof(GuardStatuePart)].CloseRequested = (s, e) =>
        {
            OnGuardStatueCloseRequested(s, null);
            return true;
        };
    }
    public void CloseGuardStatueWindow() { ClosePartWindow<GuardStatuePart>(); guardStatue = null; }
    /// <summary>
    /// Declared as null first so the lambda can capture it. The lambda only runs on a choice, after
    /// ShowPart has returned and part is set. Pick turns the raw event args into what
    /// OnAvailableSoulGuardItemSelected receives.
    /// </summary>
    public void ShowAvailableSoulGuardWindow()
    {
        AvailableSoulGuardPart part = null;
        part = ShowPart<AvailableSoulGuardPart>("可用战斥", (s, e) => OnAvailableSoulGuardItemSelected(s, part.Pick(e)));
    }
    public void CloseAvailableSoulGuardWindow() { ClosePartWindow<AvailableSoulGuardPart>(); }
    /// <summary>
    /// Clears fluorescentDiamondWindow after closing the part.
    /// </summary>
    public void CloseFluorescentDiamondWindow() { ClosePartWindow<FluorescentDiamondPart>(); fluorescentDiamondWindow = null; }
    public void ShowDiamondPulverizationWindow() { ShowPart<DiamondPulverizationPart>("星卡粉碎", OnDiamondPulverizationItemSelected); }
    public void CloseDiamondPulverizationWindow() { ClosePartWindow<DiamondPulverizationPart>(); }
    public void CloseJieRihuodongWindow() { ClosePartWindow<JieRihuodongPart>(); }
    public void CloseMergedActivityWindow() { ClosePartWindow<MergedActivityPart>(); }
    public void CloseTuiGuangWindow() { ClosePartWindow<TuiGuangPart>(); }
    public void OpenQiRiKuanghaunMergedActivityWindow() { ShowPart<QiRiKuanghaunMergedActivityPart>("七日狂欢", OnQiRiKuangHuanMergedItemSelected); }
    public void CloseQiRiKuanghaunMergedActivityWindow() { ClosePartWindow<QiRiKuanghaunMergedActivityPart>(); }
    public void CloseQiRiKuangHuanWindow() { ClosePartWindow<QiRiKuangHuanPart>(); }
    public void ShowWolfSoulFieldAwardWindow() { ShowPart<WolfSoulFieldAwardPart>("狼魂奖励", OnWolfSoulFieldAwardItemSelected); }
    public void ColseWolfSoulFieldAwardWindow() { ClosePartWindow<WolfSoulFieldAwardPart>(); }
    public void ShowWolfSoulFieldAttackWindow() { ShowPart<WolfSoulFieldAttackPart>("狼魂攻略", OnWolfSoulFieldAttackItemSelected); }
    public void CloseWolfSoulFieldAttackWindow() { ClosePartWindow<WolfSoulFieldAttackPart>(); }
    public void ShowWolfSoulFieldWorldWindow() { ShowPart<WolfSoulFieldWorldPart>("狼魂之场", OnWolfSoulFieldWorldItemSelected); }
    public void CloseWolfSoulFieldWorldWindow() { ClosePartWindow<WolfSoulFieldWorldPart>(); }
    public void ShowWolfSoulFieldCityInfoWindow() { ShowPart<WolfSoulFieldCityInfoPart>("城池信息", OnWolfSoulFieldCityInfoItemSelected); }
    public void CloseWolfSoulFieldCityInfoWindow() { ClosePartWindow<WolfSoulFieldCityInfoPart>(); }
    /// <summary>
    /// Clears langhunlingyuResult after closing the result part.
    /// </summary>
    public void CloseLangHunLingYuResultWindow() { ClosePartWindow<LangHunLingYuResultPart>(); langhunlingyuResult = null; }
    public void ShowSoulCometStoneGroupWindow() { ShowPart<SoulCometStoneGroupPart>("魂彗星", OnSoulCometStoneGroupItemSelected); }
    public void CloseSoulCometStoneGroupWindow() { ClosePartWindow<SoulCometStoneGroupPart>(); }
    public void CloseGrowFundWindow() { ClosePartWindow<GrowFundPart>(); }
    public void CloseZhuanXiangHuodongWindow() { ClosePartWindow<ZhuanXiangHuodongPart>(); }
    public void CloseEveryDayHuodongWindow() { ClosePartWindow<EveryDayHuodongPart>(); }
    public void CloseYiYuanGouWindow() { ClosePartWindow<YiYuanGouPart>(); }
    public void CloseXingYunYiYuanWindow() { ClosePartWindow<XingYunYiYuanPart>(); }
    public void OpenYuanSuJueXingWindow(bool fromBag, int page) { ShowPart<YuanSuJueXingPart>("元素觉醒", null); }
    public void ShowYuanSuJueXingUpLevelWindow() { ShowPart<YuanSuJueXingUpLevelPart>("觉醒升级", OnYuanSuJueXingUpLevelItemSelected); }
    public void CloseYuanSuJueXingUpLevelWindow() { ClosePartWindow<YuanSuJueXingUpLevelPart>(); }
    public void ShowFriendFuMoWindow() { ShowPart<FriendFuMoPart>("好友附魔", OnFriendFuMoItemSelected); }
    public void CloseFriendFuMoWindow() { ClosePartWindow<FriendFuMoPart>(); }
    public void CloseOlympicsWindow() { ClosePartWindow<OlympicsPart>(); }
    /// <summary>
    /// Closing the video part goes through ReleaseShiPinPart with this as sender and empty event
    /// args, not through ClosePartWindow.
    /// </summary>
    public void CloseShiPinPart() { ReleaseShiPinPart(this, EventArgs.Empty); }
    public void CloseShenQiSystemPart() { ClosePartWindow<ShenQiSystemPart>(); }
    public void ShowShenQiPropertyPart() { ShowPart<ShenQiPropertyPart>("神器属性", OnShenQiPropertyItemSelected); }
    public void CloseShenQiPropertyPart() { ClosePartWindow<ShenQiPropertyPart>(); }
    public void ShowArmyCaiJiPart() { ShowPart<ArmyCaiJiPart>("军团采集", OnArmyCaiJiItemSelected); }
    public void CloseArmyCaiJiPart() { ClosePartWindow<ArmyCaiJiPart>(); }
    public void ShowZhanMengHongBaoPart() { ShowPart<ZhanMengHongBaoPart>("发红包", OnZhanMengHongBaoItemSelected); }
    public void CloseZhanMengHongBaoPart() { ClosePartWindow<ZhanMengHongBaoPart>(); }
    public void ShowChaiHongBaoPart() { ShowPart<ChaiHongBaoPart>("拆红包", OnChaiHongBaoItemSelected); }
    public void CloseChaiHongBaoPart() { ClosePartWindow<ChaiHongBaoPart>(); }
    public void ShowHongBaoDetailsPart() { ShowPart<HongBaoDetailsPart>("红包详情", OnHongBaoDetailsItemSelected); }
    public void CloseHongBaoDetailsPart() { ClosePartWindow<HongBaoDetailsPart>(); }
    public void ShowYaoSaiCallBossPart() { ShowPart<YaoSaiCallBossPart>("召唤BOSS", OnYaoSaiCallBossItemSelected); }
    public void CloseYaoSaiCallBossPart() { ClosePartWindow<YaoSaiCallBossPart>(); }
    public void ShowYaoSaiBossInfoPart() { ShowPart<YaoSaiBossInfoPart>("BOSS排行", OnYaoSaiBossInfoItemSelected); }
    public void CloseYaoSaiBossInfoPart() { ClosePartWindow<YaoSaiBossInfoPart>(); }
    public void ShowDialyTaskAlertPart() { ShowPart<DialyTaskAlertPart>("日常任务提示", OnDialyTaskAlertItemSelected); }
    public void CloseDialyTaskAlertPart() { ClosePartWindow<DialyTaskAlertPart>(); }
    public void CloseArmyGroupCreatPart() { ClosePartWindow<ArmyGroupCreatPart>(); }
    /// <summary>
    /// After the list opens, the type's enum name is shown as its one line.
    /// </summary>
    public void ShowArmyGroupListPart(ArmyGropListPart.ArmyGroupListType type) { ShowPart<ArmyGropListPart>("军团列表", OnArmyGroupListItemSelected).ShowLines(type.ToString()); }
    /// <summary>
    /// The lambda reads m_RidePetLieQuPart when a choice comes, after the assignment has stored the
    /// part, and Pick converts the args before OnRidePetItemSelected. If
    /// CloseRidePetLieQuPartWindow has nulled the field by then, the lambda would read null.
    /// </summary>
    public void ShowRidePetLieQuPartWindow() { m_RidePetLieQuPart = ShowPart<RidePetLieQuPart>("坐骑猎取", (s, e) => OnRidePetItemSelected(s, m_RidePetLieQuPart.Pick(e))); }
    public void CloseRidePetLieQuPartWindow() { ClosePartWindow<RidePetLieQuPart>(); m_RidePetLieQuPart = null; }
    public void CloseArmyGroupListPart() { ClosePartWindow<ArmyGropListPart>(); }
}
