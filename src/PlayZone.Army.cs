/*
 * Opens and closes the main screen's windows for the army group, cross-server plunder, factions,
 * rebirth, activity awards and countdowns. Most members come in pairs: a Show method calls
 * ShowPart with a window type, a title and a selection or close handler, and the matching Close
 * method calls ClosePartWindow with the same type. Windows that other code must reach later go
 * through NewPart instead, with a window field passed by ref and the returned part kept in a
 * field. The blood castle and demon square end windows share EndLines for their text. The hint
 * icon built in InitHintQueue opens the rebirth prompt window when it is clicked.
 */
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// Members carry no explicit values, so each is numbered by its position from 0 (RebirthMap is 0,
/// RebirthMiBao is 6); inserting or reordering members changes the numbers of those after it.
/// </summary>
public enum RebirthType
{
    RebirthMap,
    RebirthJinJie,
    RebirthYinJi,
    RebirthRongLu,
    RebirthBoss,
    RebirthRanks,
    RebirthMiBao,
}

/// <summary>
/// Its only member, ZhuangBeiDaKong, is 0.
/// </summary>
public enum ChongShenLianLuTypes
{
    ZhuangBeiDaKong,
}

/// <summary>
/// The main screen's army, cross-server plunder, camp, rebirth, award and countdown windows
/// (PlayZone.ArmyHandlers.cs holds their handlers): each opens its part with its handler.
/// </summary>
public partial class PlayZone
{
    private HintQueueIcon GameHintQueueIcon;
    private ArmyGroupPart m_ArmyGroupPart;
    private ShenShiPart shenshiPart;
    private GooglePart m_GooglePart;
    private ZhuanShengPromptPart zhuanShengPart;
    private KuafuDaojishiPart _KuafuDaojishiPart;
    /// <summary>
    /// Each part here is paired with the window field of the same name plus "Wind" on the next
    /// line; the Show method fills the part from NewPart and passes that window by ref.
    /// </summary>
    private SelectablePart mZhanMengLianSaiGloryhallPart, mChangeableRulePart, mJueXingShopPart, mKuaFuPlunderChoseFightPart;
    private GChildWindow mZhanMengLianSaiGloryhallPartWind, mChangeableRulePartWind, mJueXingShopPartWind, mKuaFuPlunderChoseFightPartWind;
    /// <summary>
    /// Window fields handed to NewPart by ref, so that call can write them; each one belongs to one
    /// Show method below.
    /// </summary>
    private GChildWindow m_GoogleWindow, ZhuanShengWindow, BloodCastleEndwindow, ErMoGuongChangEndwindow, KuafuDaojishiWindow;

    /// <summary>The rebirth prompt's icon.</summary>
    private void InitHintQueue()
    {
        GameHintQueueIcon = U3DUtils.NEW<HintQueueIcon>();
        GameHintQueueIcon.Name = "HintQueueIcon";
        // A click on the icon opens the rebirth prompt through ShowZhuanShengPromptWindow, so the
        // icon and that window share the zhuanShengPart and ZhuanShengWindow fields.
        GameHintQueueIcon.MouseLeftButtonUp = (s, e) => ShowZhuanShengPromptWindow();
        Container.Children.Add(GameHintQueueIcon);
        // Called after the icon is added to Container, so its first level check runs on an icon
        // that is already on screen.
        GameHintQueueIcon.OnLevelChanged();
    }

    /// <summary>
    /// The field is cleared after the close, so it no longer points at the closed part.
    /// </summary>
    public void CloseArmyGroupPart() { ClosePartWindow<ArmyGroupPart>(); m_ArmyGroupPart = null; }
    public void ShowArmyGroupRenWuPart() { ShowPart<ArmyGroupRenWuPart>("军团任务", OnArmyGroupRenWuItemSelected); }
    public void CloseArmyGroupRenWuPart() { ClosePartWindow<ArmyGroupRenWuPart>(); }
    public void ShowXingyunChoujiangWindow() { ShowPart<XingyunChoujiangPart>("幸运抽奖", OnXingyunChoujiangItemSelected); }
    public void CloseXingyunChoujiangWindow() { ClosePartWindow<XingyunChoujiangPart>(); }
    public void ShowXingyunChoujiangAwardWindow() { ShowPart<XingyunChoujiangAwardPart>("抽奖奖励", OnXingyunChoujiangAwardSelected); }
    public void ShowYaoSaiJingLingBattleAwardsPart() { ShowPart<YaoSaiJingLingBattleAwardsPart>("要塞精灵奖励", OnYaoSaiJingLingAwardsSelected); }
    public void CloseYaoSaiJingLingBattleAwardsPart() { ClosePartWindow<YaoSaiJingLingBattleAwardsPart>(); }
    public void ShowShenShiPartGetShenShiWindow() { ShowPart<GetShenShiPart>("获得神石", OnShenShiGetSelected); }
    public void CloseShenShiPartGetShenShiWindow() { ClosePartWindow<GetShenShiPart>(); }
    public void ShowPeiDaiShenShiWindow() { ShowPart<PeiDaiShenShiPart>("佩戴神石", null); }
    /// <summary>
    /// The part NewPart returns is kept in mZhanMengLianSaiGloryhallPart, and
    /// OnZhanMengLianSaiGloryhallClosed is the handler it receives; this is the pattern of the
    /// other NewPart calls below.
    /// </summary>
    public void ShowZhanMengLianSaiGloryhallWindow() { mZhanMengLianSaiGloryhallPart = NewPart<SelectablePart>(ref mZhanMengLianSaiGloryhallPartWind, "荣耀殿堂", OnZhanMengLianSaiGloryhallClosed, null); }
    public void ShowKuaFuPlunderPart() { ShowPart<KuaFuPlunderPart>("跨服掠夺", OnKuaFuPlunderClosed); }
    public void CloseKuaFuPlunderPart() { ClosePartWindow<KuaFuPlunderPart>(); }
    public void ShowKuaFuPlunderSeverListPart() { ShowPart<KuaFuPlunderSeverListPart>("掠夺服务器", OnKuaFuPlunderSeverListClosed); }
    public void CloseKuaFuPlunderSeverListPart() { ClosePartWindow<KuaFuPlunderSeverListPart>(); }
    public void ShowKuaFuPlunderBiddingPart() { ShowPart<KuaFuPlunderBiddingPart>("掠夺竞标", OnKuaFuPlunderBiddingSelected); }
    public void CloseKuaFuPlunderBiddingPart() { ClosePartWindow<KuaFuPlunderBiddingPart>(); }
    public void ShowKuaFuPlunderServerInFPart() { ShowPart<KuaFuPlunderServerInFPart>("服务器信息", OnKuaFuPlunderServerInClosed); }
    public void CloseKuaFuPlunderServerInFPart() { ClosePartWindow<KuaFuPlunderServerInFPart>(); }
    public void ShowActivityCommonShiPinPreviewPart() { ShowPart<ActivityCommonShiPinPreviewPart>("视频预览", OnActivityShiPinPreviewSelected); }
    public void CloseActivityCommonShiPinPreviewPart() { ClosePartWindow<ActivityCommonShiPinPreviewPart>(); }
    public void ShowKuaFuPlunderAwardPart() { ShowPart<KuaFuPlunderAwardPart>("掠夺奖励", OnKuaFuPlunderAwardClosed); }
    public void CloseKuaFuPlunderAwardPart() { ClosePartWindow<KuaFuPlunderAwardPart>(); }
    public void ShowChangeableRuleWindow() { mChangeableRulePart = NewPart<SelectablePart>(ref mChangeableRulePartWind, "规则", OnChangeableRuleClosed, null); }
    public void ShowJueXingShopWindow() { mJueXingShopPart = NewPart<SelectablePart>(ref mJueXingShopPartWind, "觉醒商店", OnJueXingShopClosed, null); }
    public void ShowKuaFuPlunderChoseFightWindow() { mKuaFuPlunderChoseFightPart = NewPart<SelectablePart>(ref mKuaFuPlunderChoseFightPartWind, "选择出战", OnKuaFuPlunderChoseFightClosed, null); }
    /// <summary>
    /// Unlike the three calls above, the returned part is not kept in a field; only the window
    /// passed by ref is.
    /// </summary>
    public void ShowKuaFuPlunderActionNumberWindow() { NewPart<SelectablePart>(ref mKuaFuPlunderActionNumberPartWind, "掠夺次数", OnKuaFuPlunderActionNumberClosed, null); }
    public void ShowRecyclePart() { ShowPart<RecyclePart>("回收", OnRecycleSelected); }
    public void CloseRecyclePartWind() { ClosePartWindow<RecyclePart>(); }
    public void ShowCompetitionResultPart() { ShowPart<CompetitionResultPart>("比赛结果", OnCompetitionResultClosed); }
    public void CloseCompetitionResultPart() { ClosePartWindow<CompetitionResultPart>(); }
    public void CloseArmorPart() { ClosePartWindow<ArmorPart>(); }
    public void ShowShiLiSelectPart() { ShowPart<ShiLiSelectPart>("势力", OnShiLiSelected); }
    public void CloseShiLiSelectPart() { ClosePartWindow<ShiLiSelectPart>(); }
    public void ShowShiLiZhengDuoWindow() { ShowPart<ShiLiZhengDuoPart>("势力争夺", null); }
    public void ShowShiLiMiDongMainPart() { ShowPart<ShiLiMiDongMainPart>("势力秘洞", OnShiLiMiDongMainSelected); }
    public void CloseShiLiMiDongMainPart() { ClosePartWindow<ShiLiMiDongMainPart>(); }
    public void OnOpenRewardWindow() { ShowPart<ShiLiMiDongRewardPart>("秘洞奖励", null); }
    public void ShowShiLiMiDongChoseFightPart() { ShowPart<ShiLiMiDongChoseFightPart>("秘洞出战", OnShiLiMiDongChoseFightSelected); }
    public void CloseShiLiMiDongChoseFightPart() { ClosePartWindow<ShiLiMiDongChoseFightPart>(); }

    /// <summary>Asks whether to be told again when the role can be reborn (ZhuanSheng).</summary>
    public void ShowZhuanShengPromptWindow()
    {
        // Keeps the part in zhuanShengPart and hands ZhuanShengWindow by ref; both the hint icon's
        // click and direct callers come here.
        zhuanShengPart = NewPart<ZhuanShengPromptPart>(ref ZhuanShengWindow, "转生提示", OnZhuanShengPromptSelected, null);
    }

    public void ShowPataPassWindow() { ShowPart<PataPassPart>("通关", OnPataEnded); }
    public void ClosePataPassWindow() { ClosePartWindow<PataPassPart>(); }
    public void CloseJingLingPartWindow() { ClosePartWindow<jinglingSystemPart>(); }
    /// <summary>
    /// The chained assignment clears both Super._ParcelPart and this class's parcelPart after the
    /// window closes.
    /// </summary>
    public void CloseRelatedToParcelPart() { ClosePartWindow<ParcelPart>(); Super._ParcelPart = parcelPart = null; }
    /// <summary>
    /// The part ShowPart returns is kept in jingLingZhaoHuanPart, and
    /// HandleJingLingZhaoHuanSelected receives its selection.
    /// </summary>
    public void ShowJingLingZhaoHuanWindow(bool fromBag) { jingLingZhaoHuanPart = ShowPart<JingLingZhaoHuanPart>("精灵召唤", HandleJingLingZhaoHuanSelected); }
    /// <summary>The blood castle's end: its award (taken with the award choice) and ranking.</summary>
    public void ShowBloodCastleEndPart(bool success, int score, int exp, int money, string rank, string bestName)
    {
        // Uses BloodCastleEndwindow and OnBloodCastleAwardSelected; ShowDemonEndPart below builds
        // the same lines but with its own window field and handler.
        NewPart<SelectablePart>(ref BloodCastleEndwindow, "血色城堡奖励", OnBloodCastleAwardSelected, null).ShowLines(EndLines(success, score, exp, money, rank, bestName));
    }

    public void ShowDemonEndPart(bool success, int score, int exp, int money, string rank, string bestName)
    {
        NewPart<SelectablePart>(ref ErMoGuongChangEndwindow, "恶魔广场奖励", OnErMoGuongChangAwardSelected, null).ShowLines(EndLines(success, score, exp, money, rank, bestName));
    }

    /// <summary>The lines of an activity's end: its outcome, score, awards, the role's rank and the best role.</summary>
    private static string[] EndLines(bool success, int score, int exp, int money, string rank, string bestName)
    {
        // Returns six lines in a fixed order: the outcome, then score, exp, money, rank and best
        // name, each a translated label, a space and the value. For example, success true, score
        // 120, exp 5000, money 300, rank "3" and bestName "A" give the translated success word,
        // then the score label plus " 120", the exp label plus " 5000", the money label plus "
        // 300", the rank label plus " 3" and the best label plus " A". Rank is a string, so it is
        // printed exactly as passed.
        return new[] { Global.GetLang(success ? "成功" : "失败"), Global.GetLang("积分") + " " + score, Global.GetLang("经验") + " " + exp,
            Global.GetLang("金币") + " " + money, Global.GetLang("排名") + " " + rank, Global.GetLang("最佳") + " " + bestName };
    }
    public void ShowAngelTempleGuWuPart() { ShowPart<AngelTempleGuWuPart>("天使神殿鼓舞", null); }
    public void ShowMingXiangAwardBar() { ShowPart<MingXiangAwardBar>("冥想奖励", OnMeditateSelected); }
    public void CloseMingXiangAwardBar() { ClosePartWindow<MingXiangAwardBar>(); }
    /// <summary>
    /// The countdown part is kept in _KuafuDaojishiPart and its window in KuafuDaojishiWindow.
    /// </summary>
    public void ShowKuafuDaojishiWindow() { _KuafuDaojishiPart = NewPart<KuafuDaojishiPart>(ref KuafuDaojishiWindow, "跨服倒计时", OnKuafuDaojishiSelected, null); }
    public void ShowFortressPart() { ShowPart<FortressPart>("要塞", OnFortressSelected); }
    public void CloseFortressPart() { ClosePartWindow<FortressPart>(); }
    public void CloseRebirthMianWind() { ClosePartWindow<RebirthMainPart>(); }
    public void OpenChongShengYinJiPart() { ShowPart<ChongShengYinJiPart>("重生印记", null); }
    public void OpenChongShengLianLuWindow(ChongShenLianLuTypes type) { ShowPart<ChongShengLianLuPart>("重生炼炉", null); }
    public void ShowRebirthRankPartWind() { ShowPart<RebirthRankPart>("重生排行", null); }
    public void OpenMoShenMiBaoWindow() { ShowPart<MoShenMiBaoPart>("魔神秘宝", null); }
    public void CloseRebirthBossPartWind() { ClosePartWindow<RebirthBossPart>(); }
    public void CloseRebirthFirstPartWind() { ClosePartWindow<RebirthFirstPart>(); }
}
