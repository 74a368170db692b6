/*
 * Opens the main screen's feature and activity windows, one public method per window, each called
 * from the menu handlers. Every method is a one-line call to one of three helpers:
 * OpenPartWindow<T>, ShowPart<T> with a selection handler, or NewPart<T> with its own window
 * field. A few methods also keep the returned part in a field. Later calls use those fields, for
 * example to set a close callback, to configure the chat box, or to reach the parcel part from
 * Super.
 */
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using Server.Tools;
using UnityEngine;

/// <summary>
/// The windows the main screen's menus open (PlayZone.MenuHandlers.cs): each shows its part as the other windows do.
/// </summary>
public partial class PlayZone
{
    /// <summary>
    /// OpenPartWindow&lt;T&gt; takes only the title, which goes through the same language lookup as
    /// the other titles. These windows get no selection handler from this class.
    /// </summary>
    public void OpenAlchemyPartWindow() { OpenPartWindow<AlchemyPart>("炼金"); }
    public void OpenAoYunDaTiWindow() { OpenPartWindow<AoYunDaTiPart>("奥运答题"); }
    public void OpenCaiDaXiaoWindow() { OpenPartWindow<CaiDaXiaoPart>("猜大小"); }
    public void OpenCaiShuZiWindow() { OpenPartWindow<CaiShuZiPart>("猜数字"); }
    /// <summary>
    /// ShowPart&lt;T&gt; also takes the handler that receives the part's selections. Its handlers
    /// are the On…ItemSelected methods kept with the other menu handlers.
    /// </summary>
    public void OpenChengJiuSystem() { ShowPart<ChengJiuSystemPart>("成就", OnChengJiuSystemItemSelected); }
    public void OpenEveryDayFanLiWindow() { OpenPartWindow<EveryDayFanLiPart>("每日福利"); }
    public void OpenEveryDayHuodongWindow() { ShowPart<EveryDayHuodongPart>("每日签到", OnEveryDayHuodongItemSelected); }
    public void OpenGrowFundWindow() { ShowPart<GrowFundPart>("成长基金", OnGrowFundItemSelected); }
    public void OpenHefuhuodongWindow() { ShowPart<HefuhuodongPart>("合服活动", OnHefuhuodongItemSelected); }
    public void OpenHuiGuiHuoDongWindow() { OpenPartWindow<HuiGuiHuoDongPart>("回归活动"); }
    public void OpenHuiJiPartWindow() { OpenPartWindow<HuiJiPart>("回忆"); }
    public void OpenIDBindingWindow() { OpenPartWindow<IDBindingPart>("账号绑定"); }
    public void OpenJiYuanHuoDongWindow(int page) { OpenPartWindow<JiYuanHuoDongPart>("年度祈福"); }
    public void OpenJieRihuodongWindow() { ShowPart<JieRihuodongPart>("节日活动", OnJieRihuodongItemSelected); }
    public void OpenJueXingPartWindow() { OpenPartWindow<JueXingPart>("觉醒"); }
    public void OpenLoversWishPartWindow() { OpenPartWindow<LoversWishPart>("恋缘"); }
    public void OpenMarryLoveTockenPart()
    {
        // The part is kept in m_MarryLoveTockenPart so that its CloseCallBack can be set on the
        // next line.
        m_MarryLoveTockenPart = ShowPart<MarryLoveTockenPart>("爱情信物", HandleMarryTokenChoice);
        // Closing the part goes through CloseMarryTockenWindow; the close event's sender and
        // arguments are dropped.
        m_MarryLoveTockenPart.CloseCallBack = (s, e) => CloseMarryTockenWindow();
    }
    public void OpenMeiLinMoFaShuWindow() { OpenPartWindow<MeiLinMoFaShuPart>("魔法书"); }
    public void OpenMergedActivityWindow(Transform icon) { ShowPart<MergedActivityPart>("活动", OnMergedActivityItemSelected); }
    public void OpenOlympicsWindow() { ShowPart<OlympicsPart>("沙滩排球", OnOlympicsItemSelected); }
    public void OpenQiRiKuangHuanWindow() { ShowPart<QiRiKuangHuanPart>("七日狂欢", OnQiRiKuangHuanItemSelected); }
    public void OpenRidePetPartWindow(RidePetUIType type) { OpenPartWindow<RidePetPart>("坐骑"); }
    public void OpenServerActiveWindow() { ShowPart<ServerActivePart>("开服活动", OnOpenServerActiveClosed); }
    public void OpenShenHunPartWindow(ShenHunType type) { OpenPartWindow<ShenHunPart>("神魂"); }
    public void OpenShenQiSystemPart() { ShowPart<ShenQiSystemPart>("神器", OnShenQiSystemItemSelected); }
    /// <summary>
    /// shenshiPart keeps the returned part so other code can reach the open stone window.
    /// </summary>
    public void OpenShenShiPartWindow() { shenshiPart = OpenPartWindow<ShenShiPart>("神石"); }
    public void OpenShengWuSysytem() { ShowPart<ShengWuPart>("生物", OnShengWuSystemItemSelected); }
    public void OpenTaLuoPaiWindow() { OpenPartWindow<TaLuoPaiPart>("塔罗牌"); }
    public void OpenTeamCompeteCreatePart() { OpenPartWindow<TeamCompeteCreatePart>("创建战队"); }
    public void OpenTeamCompeteMainPart() { OpenPartWindow<TeamCompetePart>("战队"); }
    public void OpenTianFuSystem() { ShowPart<TianFuPart>("天赋", OnTianFuSystemItemSelected); }
    public void OpenTuJian()
    {
        ShowPart<TuJianPart>("图鉴", OnTuJianItemSelected);
        // ShowPart returns the part, not its window, so the window is read back from partWindows
        // by the part's type. If no entry exists, TryGetValue leaves m_TuJianWindow null.
        partWindows.TryGetValue(typeof(TuJianPart), out m_TuJianWindow);
    }
    public void OpenTuiGuangWindow() { ShowPart<TuiGuangPart>("推广", OnTuiGuangItemSelected); }
    public void OpenUnMarryWindow() { OpenPartWindow<UnMarryPart>("求婚"); }
    public void OpenWelfareWindow() { OpenPartWindow<WelfarePart>("福利"); }
    public void OpenXingYunYiYuanPartWindow() { ShowPart<XingYunYiYuanPart>("幸运一元", OnXingYunYiYuanItemSelected); }
    public void OpenYiYuanGouPartWindow() { ShowPart<YiYuanGouPart>("一元购", OnYiYuanGouItemSelected); }
    public void OpenZhuTiFuWindow(int page) { OpenPartWindow<ZhuTiFuPart>("天空卷轴"); }
    public void OpenZhuanXiangHuodongWindow() { ShowPart<ZhuanXiangHuodongPart>("转盘", OnZhuanXiangItemSelected); }
    public void ShowArenaWindow() { ShowPart<ArenaPart>("竞技场", OnArenaChoice); }
    public void ShowArmorPart() { ShowPart<ArmorPart>("圣物", OnArmorClosed); }
    public void ShowArmyGroupCreatPart() { ShowPart<ArmyGroupCreatPart>("创建军团", OnArmyGroupCreatItemSelected); }
    /// <summary>
    /// m_ArmyGroupPart keeps the army group part for later use.
    /// </summary>
    public void ShowArmyGroupPart() { m_ArmyGroupPart = ShowPart<ArmyGroupPart>("军团", OnArmyGroupItemSelected); }
    public void ShowArmyTeQuanWindow() { ShowPart<ArmyTeQuanpart>("军团特权", OnArmyTeQuanItemSelected); }
    public void ShowBuildMain(int type) { OpenPartWindow<BuildMainPart>("建筑"); }
    public void ShowCangBaoMiJing() { OpenPartWindow<CangBaoMiJingPart>("神兵"); }
    public void ShowFashionWardrobePart() { OpenPartWindow<FashionWardrobePart>("时装"); }
    public void ShowFriendsWindow(bool fromMenu) { ShowPart<FriendsPart>("好友", HandleFriendsItemSelected); }
    public void ShowGameChatBoxWindow(int channel, string text)
    {
        // GameChatBox keeps the chat part; the next lines set its mode and text before the player
        // sees it.
        GameChatBox = ShowPart<ChatBox>("聊天", OnChatBoxItemSelected);
        GameChatBox.SetSendMode(channel);
        // The conditional binds looser than ??, so it reads channel == 4 ? whisper : (text ?? "").
        // On channel 4, text "X" gives "/w X ". On any other channel a null text becomes "".
        GameChatBox.ChatTextBox.text = channel == 4 ? StringUtil.substitute("/w {0} ", text) : text ?? "";
        // Channel 4 also opens a private chat with the same text, which is taken to be the
        // target's name.
        if (channel == 4)
            GameChatBox.OpenPrivateChat(text);
    }
    public void ShowGongnengIconWindow(Transform icon) { ShowPart<GongnengIconPart>("功能", OnGongnengIconItemSelected); }
    public void ShowInteractionWindow() { ShowPart<InteractionPart>("互动", OnInteractionItemSelected); }
    public void ShowJingLingPart(jinglingSystemPart.BtnType type) { ShowPart<jinglingSystemPart>("精灵", OnJingLingSelected); }
    /// <summary>
    /// The page is shown as a line in the part, for example "页 3" after the language lookup.
    /// </summary>
    public void ShowLianluWindow(int page, int goodsID) { ShowPart<LianluPart>("炼炉", HandleLianluItemSelected).ShowLines(Global.GetLang("页") + " " + page); }
    /// <summary>
    /// Two lines are shown: the page label and the goods name looked up from goodsID. With the
    /// defaults, this is page 0 and the name for goods 0.
    /// </summary>
    public void ShowMallWindow(bool fromShop, int page = 0, int goodsID = 0) { ShowPart<MallPart>("商城", HandleMallWindowItemSelected).ShowLines(Global.GetLang("页") + " " + page, ConfigGoods.GetGoodsName(goodsID)); }
    public void ShowRebirthBossPartWind() { ShowPart<RebirthBossPart>("转生BOSS", OnRebirthBossSelected); }
    public void ShowRebirthFirstPartWind() { ShowPart<RebirthFirstPart>("转生", OnRebirthFirstSelected); }
    public void ShowRebirthMianWind() { ShowPart<RebirthMainPart>("转生", OnRebirthSelected); }
    /// <summary>
    /// NewPart fills m_ShiPinPartWindow through ref and takes ReleaseShiPinPart as the fourth
    /// argument. m_ShiPinPart keeps the part.
    /// </summary>
    public void ShowShiPinPart(int page) { m_ShiPinPart = NewPart<ShiPinPart>(ref m_ShiPinPartWindow, "时光", OnShiPinPartItemSelected, ReleaseShiPinPart); }
    public void ShowTeQuanActivityMainPartWind() { OpenPartWindow<TeQuanActivityMainPart>("特权"); }
    public void ShowTopListPartWindow(int page = 0) { ShowPart<TopListPart>("排行榜", OnTopListItemSelected); }
    public void ProcessUserAttribEvent(int page) { OpenPartWindow<LeaderAttributePart>("属性"); }
    public void ProcessParcelEvent()
    {
        // The same parcel part is stored both in Super._ParcelPart and in the local parcelPart
        // field.
        Super._ParcelPart = parcelPart = OpenPartWindow<ParcelPart>("背包");
        // OnItemUseSelected runs on every selection. If IDType is not 0, the handler returns true
        // without calling the shortcut handler. If IDType is 0, the result comes from
        // OnShortcutMenuItemSelected.
        parcelPart.DPSelectedItem = (s, e) => { OnItemUseSelected(s, e); return e.IDType != 0 || OnShortcutMenuItemSelected(s, e); };
    }
    public void ProcessBiGuanEvent() { OpenPartWindow<BiGuanPart>("闭关"); }
    public void ProcessFactionEvent() { OpenPartWindow<FactionPart>("军团"); }
    public void ShowHuoDongWindow(bool fromIcon, int icon) { ShowPart<GiftBagsPart>("礼包中心", OnHuoDongCloseSelected); }
}
