using System.Collections.Generic;
using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;
using Server.Tools;

// The parts of the windows the main screen opens from NPCs' functions and its menus: each shows its window and
// gives the player's choices to DPSelectedItem.

/// <summary>An NPC's shop: what it sells (its sale type: goods, materials, bound materials, gems, or a list).</summary>
public class NPCSalePart : SelectablePart
{
    /// <summary>The kinds of sale by SaleType, as the NPC's functions name them; a higher one is a sale list of that ID.</summary>
    private static readonly string[] Kinds = { "出售", "材料出售", "绑定材料出售", "宝石出售" };

    /// <summary>Shows the NPC (its ID where the NPC table lacks it) and the sale's kind as lines.</summary>
    public void ShowSale(int npcID, int saleType)
    {
        // A saleType past the named kinds shows the plain label with its number: 2 gives "绑定材料出售",
        // 7 gives "出售 7".
        ShowLines(ConfigNPCs.GetNPCName(npcID), Global.GetLang(saleType < Kinds.Length ? Kinds[saleType] : "出售") + (saleType < Kinds.Length ? "" : " " + saleType));
    }
}

public class EnchaseBijouPart : SelectablePart { }
public class SyntesizePart : SelectablePart { }
public class EquipUpgradePart : SelectablePart { }
/// <summary>The dungeons (Resources/Config/FuBenData.xml), one line each: the ID to choose and what clearing it gives.</summary>
public class RepetitionPart : SelectablePart
{
    public RepetitionPart()
    {
        // One line per FuBen element, in file order, read each time a part is built. A missing ID
        // attribute casts to null and shows as nothing between the spaces.
        ShowLines(Global.GetGameResXml("FuBenData.xml").Elements("FuBen").Select(
            f => Global.GetLang("副本") + " " + (string)f.Attribute("ID") + " " + StringUtil.substitute(Global.GetLang("参与通关可获得[0]挑战点"), (string)f.Attribute("DayCity"))).ToArray());
    }
}
public class YabiaoPart : SelectablePart { }
public class ShiLianTaPart : SelectablePart { }
public class PortableBagPart : SelectablePart { }
/// <summary>The role's window: its star soul page.</summary>
public class GamePayerRolePart : SelectablePart
{
    public XingHunPart m_XingHunPart = new XingHunPart();
}
public class HuiZhangShopPart : SelectablePart { }
public class HunqiShopPart : SelectablePart { }
public class ZhuanZhiPart : SelectablePart { }
public class ZhuanShengPart : SelectablePart { }
public class ActivityPart : SelectablePart { }
public class MUDuiHuanPart : SelectablePart { }
/// <summary>The activity centre: its recharge rewards page.</summary>
public class HuoDongPart : SelectablePart
{
    /// <summary>
    /// Built in InitializeComponent, not the constructor; before that it is null.
    /// </summary>
    public ChongzhiHuikuiPart m_ChongzhiHuikuiPart;

    protected override void InitializeComponent()
    {
        m_ChongzhiHuikuiPart = new ChongzhiHuikuiPart();
        Container.Children.Add(m_ChongzhiHuikuiPart);
    }
}
public class JoinHunYanPart : SelectablePart { }
public class MUVipPart : SelectablePart { }
public class ErrMsgPart : SelectablePart { }
public class SortListPart : SelectablePart { }
public class DailyTasksPart : SelectablePart { }
public class WorldMapPart : SelectablePart { }
public class FriendsPart : SelectablePart { }
public class TeamPart : SelectablePart { }
public class ChengJiuSystemPart : SelectablePart { }
public class PVPMenuPart : GMenuPart { }

/// <summary>A task's window at an NPC: taking it or handing it in.</summary>
public class NPCTaskPart : SelectablePart { }

/// <summary>A daily task's window at an NPC.</summary>
public class RiChangTaskPart : NPCTaskPart { }

/// <summary>A task of another kind's window at an NPC.</summary>
public class TaskPart : NPCTaskPart { }

/// <summary>A part showing goods icons that depend on the role's level.</summary>
public class GoodIconsPart : SelectablePart
{
    /// <summary>The icons follow the role's level: the part shows no icons.</summary>
    public void RefreshGoodIcons()
    {
    }
}

public class QiFuPart : GoodIconsPart { }
public class JingLingZhaoHuanPart : GoodIconsPart { }
/// <summary>The smashed-egg storage: the goods it lists, one line each.</summary>
public class ZaDanCangKuPart : SelectablePart
{
    public List<GoodsData> GoodsDataList;

    public void RefreshGoodsDataList(List<GoodsData> goodsDataList)
    {
        // Keeps the caller's list itself. Later changes to that list show up here but not in the
        // lines, which are built once. A null list throws.
        GoodsDataList = goodsDataList;
        ShowLines(goodsDataList.ConvertAll(g => ConfigGoods.GetGoodsName(g.GoodsID) + " x" + g.GCount).ToArray());
    }
}
public class JingLingCangKuPart : SelectablePart { }
public class MingXiangPart : SelectablePart { }
/// <summary>The recharge: its button pays the amount the player typed through the platform's billing; unpaid, the player is told.</summary>
public class ChongZhiPart : SelectablePart
{
    public TextBox Amount;

    public ChongZhiPart()
    {
        Amount = new TextBox { Name = "Amount" };
        Container.Children.Add(Amount);
        TextBlock pay = new TextBlock { Name = "Pay", Text = Global.GetLang("立即充值") };
        Canvas.SetTop(pay, 20);
        // The amount is read when the button is clicked, not when the part is built. The callback
        // tells the player the result either way.
        pay.MouseLeftButtonUp = (s, e) => PlatformSDK.Billing.Pay(Global.Data.UserID, Amount.text.SafeToInt32(0),
            paid => Super.HintMainText(Global.GetLang(paid ? "充值成功" : "充值未完成")));
        Container.Children.Add(pay);
    }
}
public class FangChenPart : SelectablePart { }
public class FuBenTiShiPart : SelectablePart { }
/// <summary>The bag: its choices answer whether they were taken; recycling sells the goods it marks.</summary>
public class ParcelPart : SelectablePart
{
    /// <summary>
    /// The new modifier hides the base field. Code holding the part as a SelectablePart reaches the
    /// base handler, not this one.
    /// </summary>
    public new DPSelectedItemBoolEventHandler DPSelectedItem;

    /// <summary>The bag's recycle button opens the recycle window.</summary>
    public ParcelPart()
    {
        TextBlock huishou = new TextBlock { Name = "Huishou", Text = Global.GetLang("回收") };
        huishou.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowRecyclePart();
        Container.Children.Add(huishou);
    }

    public void Huishou(bool all)
    {
        // The server gets 1 for all and 0 otherwise.
        GameInstance.Game.SpriteHuishou(all ? 1 : 0);
    }
}
public class TianTiArenaPart : SelectablePart { }
public class AvailableGoodsPart : SelectablePart { }
public class DiamondUplevelPart : SelectablePart { }
public class FluorescentDiamondPart : SelectablePart { }
public class DiamondDigAnimationPart : SelectablePart { }
public class KuafuLianshaPart : SelectablePart { }
public class NumberKeyboardPart : SelectablePart { }

/// <summary>The server lines: it asks the server for them; the player types the line to change to.</summary>
public class ChangeServerLinePart : SelectablePart
{
    public TextBlock Line = new TextBlock { Name = "Line" };

    public ChangeServerLinePart()
    {
        Container.Children.Add(Line);
    }

    protected override TCPGameServerCmds DataCmd
    {
        get { return TCPGameServerCmds.CMD_SPR_GETLINEINFO; }
    }
}

/// <summary>The market's stalls, from the page and the stall name searched.</summary>
public class MarketStallListPart : SelectablePart
{
    public void GetNewData(int page, string name)
    {
        GameInstance.Game.SpriteGetPartData(TCPGameServerCmds.CMD_SPR_GETSTALLLIST, page, name);
    }
}

/// <summary>The market's goods of a category (-1: all).</summary>
public class MarketItemListPart : SelectablePart
{
    public void GetNewData(int category)
    {
        GameInstance.Game.SpriteGetPartData(TCPGameServerCmds.CMD_SPR_GETMARKETGOODS, category);
    }
}

/// <summary>The wedding: its date, set by the date picker, shows as a line.</summary>
public class HunYanPart : SelectablePart
{
    private readonly TextBlock dateText = new TextBlock { Name = "WeddingDate" };

    public HunYanPart()
    {
        TextBlock selectDate = new TextBlock { Name = "SelectDate", Text = Global.GetLang("选择日期") };
        selectDate.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowSelectDateWindow();
        Container.Children.Add(selectDate);
        Container.Children.Add(dateText);
    }

    public void SetDateTime(int year, int month, int day)
    {
        // An impossible date, such as month 2 day 30, throws from the DateTime constructor, and
        // the text stays as it was.
        dateText.Text = new System.DateTime(year, month, day).ToString("yyyy-MM-dd");
    }
}

/// <summary>The LuoLan city war's result.</summary>
public class LuolanchengzhanResultPart : SelectablePart
{
    public void Init(LuoLanChengZhanResultInfo result)
    {
        // A null result throws. Each award follows its label after a space.
        ShowLines(result.BHName, Global.GetLang("经验") + " " + result.ExpAward, Global.GetLang("战功") + " " + result.ZhanGongAward);
    }
}

/// <summary>The LangHun territory's awards.</summary>
public class LangHunLingYuResultPart : SelectablePart
{
    /// <summary>The awards hold no fields to show.</summary>
    public void Init(LangHunLingYuAwardsData awards)
    {
    }
}

// The parts of the windows the main screen's menus open.
public class AlchemyPart : SelectablePart { }
public class AoYunDaTiPart : SelectablePart { }
public class CaiDaXiaoPart : SelectablePart { }
public class CaiShuZiPart : SelectablePart { }
public class EveryDayFanLiPart : SelectablePart { }
public class EveryDayHuodongPart : SelectablePart { }
public class GrowFundPart : SelectablePart { }
public class HefuhuodongPart : SelectablePart { }
public class HuiGuiHuoDongPart : SelectablePart { }
public class HuiJiPart : SelectablePart { }
public class IDBindingPart : SelectablePart { }
public class JiYuanHuoDongPart : SelectablePart { }
public class JieRihuodongPart : SelectablePart { }
public class JueXingPart : SelectablePart { }
public class LoversWishPart : SelectablePart { }
/// <summary>The love token: its choices; closing it calls back.</summary>
public class MarryLoveTockenPart : SelectablePart
{
    public DPSelectedItemEventHandler CloseCallBack;
}
public class MeiLinMoFaShuPart : SelectablePart { }
public class MergedActivityPart : SelectablePart { }
public class OlympicsPart : SelectablePart { }
public class QiRiKuangHuanPart : SelectablePart { }
public class RidePetPart : SelectablePart { }
public class ServerActivePart : SelectablePart { }
public class ShenHunPart : SelectablePart { }
public class ShenQiSystemPart : SelectablePart { }
/// <summary>The god stones: its page of worn stones.</summary>
public class ShenShiPart : SelectablePart
{
    public void OpenPeiDaiShenShiWindow()
    {
        PlayZone.GlobalPlayZone.ShowPeiDaiShenShiWindow();
    }
}
public class ShengWuPart : SelectablePart { }
public class TaLuoPaiPart : SelectablePart { }
public class TeamCompeteCreatePart : SelectablePart { }
public class TeamCompetePart : SelectablePart { }
public class TianFuPart : SelectablePart { }
public class TuJianPart : SelectablePart { }
public class TuiGuangPart : SelectablePart { }
public class UnMarryPart : SelectablePart { }
public class WelfarePart : SelectablePart { }
public class XingYunYiYuanPart : SelectablePart { }
public class YiYuanGouPart : SelectablePart { }
public class ZhuTiFuPart : SelectablePart { }
public class ZhuanXiangHuodongPart : SelectablePart { }
/// <summary>The arena: whether it opens on its military rank page.</summary>
public class ArenaPart : SelectablePart
{
    /// <summary>
    /// Static: once set, it holds for every arena part until something resets it.
    /// </summary>
    public static bool needToOpenJunxian;
}
public class ArmorPart : SelectablePart { }
public class ArmyGroupCreatPart : SelectablePart { }
public class ArmyTeQuanpart : SelectablePart { }
public class BuildMainPart : SelectablePart { }
public class CangBaoMiJingPart : SelectablePart { }
public class FashionWardrobePart : SelectablePart { }
/// <summary>The chat box: its input line and the private chat it is in.</summary>
public class ChatBox : SelectablePart
{
    public TextBox ChatTextBox;
    private TextBlock channel;

    public ChatBox()
    {
        ChatTextBox = new TextBox { Name = "ChatTextBox" };
        Container.Children.Add(ChatTextBox);
        channel = new TextBlock { Name = "ChatChannel", Text = Global.GetLang("频道") };
        channel.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowChatChannelMenu();
        Container.Children.Add(channel);
    }

    public void ShowInputBox(string text, bool focus)
    {
        // Replaces the whole input text.
        ChatTextBox.text = text;
    }

    /// <summary>The channel the chat sends to (0-4), shown by its name.</summary>
    public int SendMode;

    public void SetSendMode(int mode)
    {
        SendMode = mode;
        // mode must be a valid index into ChatChannelMenu; the label becomes the name at that
        // index.
        channel.Text = PlayZone.ChatChannelMenu[mode];
    }

    /// <summary>The private chat's role, a line whose click opens the menu of what to do with the role.</summary>
    public void OpenPrivateChat(string roleName)
    {
        // Each call adds another line and earlier ones stay. Each line opens the menu for its own
        // role.
        TextBlock role = new TextBlock { Name = "PrivateChatRole", Text = roleName };
        role.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowFormatedRoleMenu(roleName);
        Container.Children.Add(role);
    }
}
public class GongnengIconPart : SelectablePart { }
public class InteractionPart : SelectablePart { }
public class LianluPart : SelectablePart { }
public class MallPart : SelectablePart { }
public class RebirthBossPart : SelectablePart { }
public class RebirthFirstPart : SelectablePart { }
public class RebirthMainPart : SelectablePart { }
public class ShiPinPart : SelectablePart { }
public class TeQuanActivityMainPart : SelectablePart { }
public class TopListPart : SelectablePart { }
public class LeaderAttributePart : SelectablePart { }
public class BiGuanPart : SelectablePart { }
public class FactionPart : SelectablePart { }
public class GiftBagsPart : SelectablePart { }

/// <summary>The spirits: the page of its button.</summary>
public class jinglingSystemPart : SelectablePart
{
    /// <summary>
    /// JingLing is 0 and YuanSuZhiXin is 1.
    /// </summary>
    public enum BtnType
    {
        JingLing,
        YuanSuZhiXin,
    }
}

/// <summary>The recharge rewards of the activity centre: the page of its items.</summary>
public class ChongzhiHuikuiPart : SelectablePart
{
    public void initItemPart(int page)
    {
        // The page is shown as given: 3 gives "页 3".
        ShowLines(Global.GetLang("页") + " " + page);
    }
}

public class MeiRiBiZuoPart : SelectablePart { }
public class BaodianPart : SelectablePart { }
public class LianzhiPart : SelectablePart { }
public class MaskPart : SelectablePart { }

/// <summary>The gathering bar: what is gathered (a monster's or an NPC's ID).</summary>
public class CaiJiBar : SelectablePart
{
    public int CaiJiRoleID;
}

/// <summary>The preview of the functions the role's level opens next.</summary>
public class GongnengYugaoPart : SelectablePart
{
    public void SetItemByLevel(bool animate)
    {
    }

    public void OnUIReady()
    {
        // Once the UI is ready, the preview is filled without animation.
        SetItemByLevel(false);
    }
}
public class ShiLiPart : SelectablePart { }
