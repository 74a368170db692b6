using UnityEngine;

/// <summary>
/// The windows the main screen's menus open (PlayZone_UI.cs): each shows its part as the other windows do.
/// </summary>
public partial class PlayZone
{
    public void OpenAlchemyPartWindow() { OpenPartWindow<AlchemyPart>("炼金"); }
    public void OpenAoYunDaTiWindow() { OpenPartWindow<AoYunDaTiPart>("奥运答题"); }
    public void OpenCaiDaXiaoWindow() { OpenPartWindow<CaiDaXiaoPart>("猜大小"); }
    public void OpenCaiShuZiWindow() { OpenPartWindow<CaiShuZiPart>("猜数字"); }
    public void OpenChengJiuSystem() { OpenPartWindow<ChengJiuSystemPart>("成就").DPSelectedItem = OnChengJiuSystemItemSelected; }
    public void OpenEveryDayFanLiWindow() { OpenPartWindow<EveryDayFanLiPart>("每日福利"); }
    public void OpenEveryDayHuodongWindow() { OpenPartWindow<EveryDayHuodongPart>("每日签到").DPSelectedItem = OnEveryDayHuodongItemSelected; }
    public void OpenGrowFundWindow() { OpenPartWindow<GrowFundPart>("成长基金").DPSelectedItem = OnGrowFundItemSelected; }
    public void OpenHefuhuodongWindow() { OpenPartWindow<HefuhuodongPart>("合服活动").DPSelectedItem = OnHefuhuodongItemSelected; }
    public void OpenHuiGuiHuoDongWindow() { OpenPartWindow<HuiGuiHuoDongPart>("回归活动"); }
    public void OpenHuiJiPartWindow() { OpenPartWindow<HuiJiPart>("回忆"); }
    public void OpenIDBindingWindow() { OpenPartWindow<IDBindingPart>("账号绑定"); }
    public void OpenJiYuanHuoDongWindow(int page) { OpenPartWindow<JiYuanHuoDongPart>("年度祈福"); }
    public void OpenJieRihuodongWindow() { OpenPartWindow<JieRihuodongPart>("节日活动").DPSelectedItem = OnJieRihuodongItemSelected; }
    public void OpenJueXingPartWindow() { OpenPartWindow<JueXingPart>("觉醒"); }
    public void OpenLoversWishPartWindow() { OpenPartWindow<LoversWishPart>("恋缘"); }
    public void OpenMarryLoveTockenPart()
    {
        m_MarryLoveTockenPart = OpenPartWindow<MarryLoveTockenPart>("爱情信物");
        m_MarryLoveTockenPart.DPSelectedItem = HandleMarryTokenChoice;
        m_MarryLoveTockenPart.CloseCallBack = (s, e) => CloseMarryTockenWindow();
    }
    public void OpenMeiLinMoFaShuWindow() { OpenPartWindow<MeiLinMoFaShuPart>("魔法书"); }
    public void OpenMergedActivityWindow(Transform icon) { OpenPartWindow<MergedActivityPart>("活动").DPSelectedItem = OnMergedActivityItemSelected; }
    public void OpenOlympicsWindow() { OpenPartWindow<OlympicsPart>("沙滩排球").DPSelectedItem = OnOlympicsItemSelected; }
    public void OpenQiRiKuangHuanWindow() { OpenPartWindow<QiRiKuangHuanPart>("七日狂欢").DPSelectedItem = OnQiRiKuangHuanItemSelected; }
    public void OpenRidePetPartWindow(RidePetUIType type) { OpenPartWindow<RidePetPart>("坐骑"); }
    public void OpenServerActiveWindow() { OpenPartWindow<ServerActivePart>("开服活动").DPSelectedItem = OnOpenServerActiveClosed; }
    public void OpenShenHunPartWindow(ShenHunType type) { OpenPartWindow<ShenHunPart>("神魂"); }
    public void OpenShenQiSystemPart() { OpenPartWindow<ShenQiSystemPart>("神器").DPSelectedItem = OnShenQiSystemItemSelected; }
    public void OpenShenShiPartWindow() { shenshiPart = OpenPartWindow<ShenShiPart>("神石"); }
    public void OpenShengWuSysytem() { OpenPartWindow<ShengWuPart>("生物").DPSelectedItem = OnShengWuSystemItemSelected; }
    public void OpenTaLuoPaiWindow() { OpenPartWindow<TaLuoPaiPart>("塔罗牌"); }
    public void OpenTeamCompeteCreatePart() { OpenPartWindow<TeamCompeteCreatePart>("创建战队"); }
    public void OpenTeamCompeteMainPart() { OpenPartWindow<TeamCompetePart>("战队"); }
    public void OpenTianFuSystem() { OpenPartWindow<TianFuPart>("天赋").DPSelectedItem = OnTianFuSystemItemSelected; }
    public void OpenTuJian()
    {
        OpenPartWindow<TuJianPart>("图鉴").DPSelectedItem = OnTuJianItemSelected;
        partWindows.TryGetValue(typeof(TuJianPart), out m_TuJianWindow);
    }
    public void OpenTuiGuangWindow() { OpenPartWindow<TuiGuangPart>("推广").DPSelectedItem = OnTuiGuangItemSelected; }
    public void OpenUnMarryWindow() { OpenPartWindow<UnMarryPart>("求婚"); }
    public void OpenWelfareWindow() { OpenPartWindow<WelfarePart>("福利"); }
    public void OpenXingYunYiYuanPartWindow() { OpenPartWindow<XingYunYiYuanPart>("幸运一元").DPSelectedItem = OnXingYunYiYuanItemSelected; }
    public void OpenYiYuanGouPartWindow() { OpenPartWindow<YiYuanGouPart>("一元购").DPSelectedItem = OnYiYuanGouItemSelected; }
    public void OpenZhuTiFuWindow(int page) { OpenPartWindow<ZhuTiFuPart>("天空卷轴"); }
    public void OpenZhuanXiangHuodongWindow() { OpenPartWindow<ZhuanXiangHuodongPart>("转盘").DPSelectedItem = OnZhuanXiangItemSelected; }
    public void ShowArenaWindow() { OpenPartWindow<ArenaPart>("竞技场").DPSelectedItem = OnArenaChoice; }
    public void ShowArmorPart() { ShowPart<ArmorPart>("圣物", OnArmorClosed); }
    public void ShowArmyGroupCreatPart() { OpenPartWindow<ArmyGroupCreatPart>("创建军团").DPSelectedItem = OnArmyGroupCreatItemSelected; }
    public void ShowArmyGroupPart() { m_ArmyGroupPart = ShowPart<ArmyGroupPart>("军团", OnArmyGroupItemSelected); }
    public void ShowArmyTeQuanWindow() { ShowPart<ArmyTeQuanpart>("军团特权", OnArmyTeQuanItemSelected); }
    public void ShowBuildMain(int type) { OpenPartWindow<BuildMainPart>("建筑"); }
    public void ShowCangBaoMiJing() { OpenPartWindow<CangBaoMiJingPart>("神兵"); }
    public void ShowFashionWardrobePart() { OpenPartWindow<FashionWardrobePart>("时装"); }
    public void ShowFriendsWindow(bool fromMenu) { ShowPart<FriendsPart>("好友", HandleFriendsItemSelected); }
    public void ShowGameChatBoxWindow(int channel, string text)
    {
        GameChatBox = ShowPart<ChatBox>("聊天", OnChatBoxItemSelected);
        GameChatBox.SetSendMode(channel);
        GameChatBox.ChatTextBox.text = channel == 4 ? Server.Tools.StringUtil.substitute("/w {0} ", text) : text ?? "";
        if (channel == 4)
            GameChatBox.OpenPrivateChat(text);
    }
    public void ShowGongnengIconWindow(Transform icon) { ShowPart<GongnengIconPart>("功能", OnGongnengIconItemSelected); }
    public void ShowInteractionWindow() { ShowPart<InteractionPart>("互动", OnInteractionItemSelected); }
    public void ShowJingLingPart(jinglingSystemPart.BtnType type) { ShowPart<jinglingSystemPart>("精灵", OnJingLingSelected); }
    public void ShowLianluWindow(int page, int goodsID) { ShowPart<LianluPart>("炼炉", HandleLianluItemSelected); }
    public void ShowMallWindow(bool fromShop, int page = 0, int goodsID = 0) { ShowPart<MallPart>("商城", HandleMallWindowItemSelected); }
    public void ShowRebirthBossPartWind() { ShowPart<RebirthBossPart>("转生BOSS", OnRebirthBossSelected); }
    public void ShowRebirthFirstPartWind() { ShowPart<RebirthFirstPart>("转生", OnRebirthFirstSelected); }
    public void ShowRebirthMianWind() { ShowPart<RebirthMainPart>("转生", OnRebirthSelected); }
    public void ShowShiPinPart(int page) { m_ShiPinPart = NewPart<ShiPinPart>(ref m_ShiPinPartWindow, "时光", OnShiPinPartItemSelected, ReleaseShiPinPart); }
    public void ShowTeQuanActivityMainPartWind() { OpenPartWindow<TeQuanActivityMainPart>("特权"); }
    public void ShowTopListPartWindow(int page = 0) { ShowPart<TopListPart>("排行榜", OnTopListItemSelected); }
    public void ProcessUserAttribEvent(int page) { OpenPartWindow<LeaderAttributePart>("属性"); }
    public void ProcessParcelEvent()
    {
        AldaRix.GameFramework.Logic.Super._ParcelPart = parcelPart = OpenPartWindow<ParcelPart>("背包");
        parcelPart.DPSelectedItem = (s, e) => { OnItemUseSelected(s, e); return e.IDType != 0 || OnShortcutMenuItemSelected(s, e); };
    }
    public void ProcessBiGuanEvent() { OpenPartWindow<BiGuanPart>("闭关"); }
    public void ProcessFactionEvent() { OpenPartWindow<FactionPart>("军团"); }
    public void ShowHuoDongWindow(bool fromIcon, int icon) { OpenPartWindow<GiftBagsPart>("礼包中心").DPSelectedItem = OnHuoDongCloseSelected; }
}
