/*
 * Opens the main screen's crafting, pickup, trading, mail, family and bag windows. Most methods
 * are one-line wrappers: NewPart for windows kept in a field of their own, and ShowPart with
 * ClosePartWindow for windows kept by part type. The forge, sub-forge and enhance parts pass each
 * raw selection through their own Ask before the handler sees it, and the family request part
 * passes it through Pick. OnGoodsModified reacts to a server goods change by clearing the Forging
 * flag of every working part in the scene.
 */
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// The main screen's forge, enhance, refine, get-thing, trading, mall, email, family and bag windows
/// (PlayZone.FamilyHandlers.cs holds their handlers): each opens its part with its handler.
/// </summary>
public partial class PlayZone
{
    private ForgePart forgePart;
    private SubForgePart MySubForgePart;
    private EnhancePart enhancePart;
    private TianShengXiLianPart tianShengXiLianPart;
    private ZhuangBeiChuanChengPart zhuangBeiChuanChengPart;
    private GetThingPart getThingPart;
    private EmailPart emailPart;
    private FamilyPart familyPart;
    private FamilyLingdiPart familyLingdiPart;
    private Family_Part_Request family_Part_Request;
    private GChildWindow ForgeWindow, SubForgeWindow, EnhanceWindow, TianShengXiLianWindow, ZhuangBeiChuanChengWindow, GetThingWindow;
    private GChildWindow EmailWindow, BaokuDaJiangWindow, familyRequestWindow;
    private double HideForgeWindowTicks, HideSubForgeWindowTicks, HideEnchanceWindowTicks;

    /// <summary>
    /// The lambda reads forgePart when a choice is made, after NewPart has assigned it, so Ask runs
    /// on this call's part.
    /// </summary>
    public void ShowForgeWindow() { forgePart = NewPart<ForgePart>(ref ForgeWindow, "合成", (s, e) => HandleForgeWindowItemSelected(s, forgePart.Ask(e)), HandleForgeWindowClosed); }
    /// <summary>The sub-forge window, once; it shows the goods chosen (none for -1).</summary>
    public void ShowSubForgeWindow(int goodsID)
    {
        // The window and part are built only on the first call. Later calls reuse them, make the
        // window visible again and replace its lines.
        if (SubForgeWindow == null)
            MySubForgePart = NewPart<SubForgePart>(ref SubForgeWindow, "追加", (s, e) => HandleSubForgeWindowItemSelected(s, MySubForgePart.Ask(e)), HandleSubForgeWindowClosed);
        SubForgeWindow.Visibility = true;
        // A negative goodsID shows an empty list, so -1 clears it; otherwise the single line is
        // the goods name from ConfigGoods.
        MySubForgePart.ShowLines(goodsID < 0 ? new string[0] : new[] { ConfigGoods.GetGoodsName(goodsID) });
    }
    public void ShowEnhanceWindow() { enhancePart = NewPart<EnhancePart>(ref EnhanceWindow, "强化", (s, e) => HandleEnhanceWindowItemSelected(s, enhancePart.Ask(e)), HandleEnhanceWindowClosed); }
    /// <summary>
    /// The result of Ask is discarded here; no further handler receives the choice.
    /// </summary>
    public void ShowTianShengXiLianWindow() { tianShengXiLianPart = NewPart<TianShengXiLianPart>(ref TianShengXiLianWindow, "天生洗炼", (s, e) => tianShengXiLianPart.Ask(e), HandleTianShengXiLianWindowClosed); }
    public void ShowZhuangBeiChuanChengWindow() { zhuangBeiChuanChengPart = NewPart<ZhuangBeiChuanChengPart>(ref ZhuangBeiChuanChengWindow, "装备传承", null, HandleZhuangBeiChuanChengWindowClosed); }

    /// <summary>The goods of a goods pack on the ground: taking them, or closing, tells the server.</summary>
    public void ShowGetThingWindow(int autoID)
    {
        getThingPart = NewPart<GetThingPart>(ref GetThingWindow, "拾取", HandleGetThingWindowItemSelected, HandleGetThingWindowClosed);
        // Set right after NewPart, before the player can take anything from the part.
        getThingPart.AutoID = autoID;
    }

    public void ShowOtherRebornAttributeWindow() { ShowPart<OtherRebornAttributePart>("轮回属性", (s, e) => HandleOtherRoleMenuSelected(s, e)); }
    public void CloseOtherRebornAttributeWindow() { ClosePartWindow<OtherRebornAttributePart>(); }
    public void CloseFriendsWindow() { ClosePartWindow<FriendsPart>(); }
    public void CloseShiLianTaWindow() { ClosePartWindow<ShiLianTaPart>(); }
    public void CloseWorldNavigationWindow() { ClosePartWindow<WorldNavigationPart>(); }
    public void ShowPlayerTradingWindow() { ShowPart<PlayerTradingPart>("交易", HandlePlayerTradingItemSelected); }
    public void ClosePlayerTradingWindow() { ClosePartWindow<PlayerTradingPart>(); }
    public void CloseMallWindow() { ClosePartWindow<MallPart>(); }
    /// <summary>
    /// Also drops the stored part reference along with the window.
    /// </summary>
    public void CloseEmailWindow() { Close(ref EmailWindow); emailPart = null; }
    public void ShowXingYunExchangeWindow() { ShowPart<XingYunExchangePart>("星运兑换", HandleXingYunExchangeItemSelected); }
    public void ShowXingYunZhiDuiHuanWindow() { ShowPart<XingYunZhiDuiHuanPart>("星运之兑换", null); }
    /// <summary>The treasury's grand prize: its choice closes it (NotifyClose) and opens the treasury.</summary>
    public void ShowBaokuDaJiangWindow()
    {
        NewPart<SelectablePart>(ref BaokuDaJiangWindow, "宝库大奖", HandleBaokuDaJiangItemSelected, null);
        // The close handler shuts the window through the field, which NewPart has filled by then;
        // += adds it to any handlers the window already has.
        BaokuDaJiangWindow.ChildWindowClose += (s, e) => { Close(ref BaokuDaJiangWindow); return true; };
    }
    public void CloseLianluWindow() { ClosePartWindow<LianluPart>(); }

    public void ShowFamilyWindow(int bhid, bool fromMenu) { familyPart = ShowPart<FamilyPart>("家族", HandleFamilyItemSelected); }
    public void CloseFamilyWindow() { ClosePartWindow<FamilyPart>(); familyPart = null; }
    public void ShowFamilyListWindow(bool fromMenu) { ShowPart<FamilyListPart>("家族列表", HandleFamilyListItemSelected); }
    public void CloseFamilyListWindow() { ClosePartWindow<FamilyListPart>(); }
    public void ShowFamilyCreateWindow(bool fromMenu) { ShowPart<FamilyCreatePart>("创建家族", HandleFamilyCreateItemSelected); }
    public void CloseFamilyCreateWindow() { ClosePartWindow<FamilyCreatePart>(); }
    public void ShowZhengDuoGuizeWindow(int page) { familyLingdiPart = ShowPart<FamilyLingdiPart>("争夺规则", null); }
    public void ShowFamilyHuangChengWindow(bool fromMenu) { ShowPart<FamilyHuangChengPart>("皇城", null); }
    public void OpenShenDianWindow() { ShowPart<ShenDianPart>("神殿", null); }

    /// <summary>The requests to join the family, or its invitations (the server's): agreeing or refusing goes to the server.</summary>
    public void ShowFamilyRequestWindow(BangHuiUIItem request)
    {
        // The window and part are built once. Each later request is appended to the same part, so
        // several requests pile up in one window.
        if (familyRequestWindow == null)
            family_Part_Request = NewPart<Family_Part_Request>(ref familyRequestWindow, "家族申请", (s, e) => HandleBangHuiRequestItemSelected(s, family_Part_Request.Pick(e)), null);
        family_Part_Request.AddRequest(request);
    }

    /// <summary>The server changed one of the role's goods: the windows working on goods stop.</summary>
    public void OnGoodsModified(Server.Data.SCModGoods modGoods)
    {
        // GoodsMatcher.MatchesGoods is the Find predicate, and Find returns null when nothing
        // matches. Only a match clears Forging on every WorkingPart Unity finds in the scene.
        if (Global.Data.roleData.GoodsDataList.Find(new GoodsMatcher { ModGoods = modGoods }.MatchesGoods) != null)
            foreach (WorkingPart part in UnityEngine.Object.FindObjectsOfType<WorkingPart>())
                part.Forging = false;
    }

    /// <summary>
    /// Also clears PortableBagWindow, the field this file shares with the portable bag's opener.
    /// </summary>
    public void ClosePortableBagWindow() { ClosePartWindow<PortableBagPart>(); PortableBagWindow = null; }
}
