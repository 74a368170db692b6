// The parts of the windows the main screen opens from NPCs' functions and its menus: each shows its window and
// gives the player's choices to DPSelectedItem.

/// <summary>An NPC's shop: what it sells (its sale type: goods, materials, bound materials, gems, or a list).</summary>
public class NPCSalePart : SelectablePart
{
    public int NpcID;
    public int SaleType;

    /// <summary>The kinds of sale by SaleType, as the NPC's functions name them; a higher one is a sale list of that ID.</summary>
    private static readonly string[] Kinds = { "出售", "材料出售", "绑定材料出售", "宝石出售" };

    /// <summary>Shows the NPC (its ID where the NPC table lacks it) and the sale's kind as lines.</summary>
    public void ShowSale()
    {
        NPCInfoVO npc = AldaRix.GameEngine.Logic.ConfigNPCs.GetNPCVOByID(NpcID);
        ShowLines(npc == null ? "NPC " + NpcID : npc.SName, AldaRix.GameEngine.Logic.Global.GetLang(SaleType < Kinds.Length ? Kinds[SaleType] : "出售") + (SaleType < Kinds.Length ? "" : " " + SaleType));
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
        ShowLines(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(AldaRix.GameEngine.Logic.Global.GetGameResXml("FuBenData.xml").Elements("FuBen"),
            f => AldaRix.GameEngine.Logic.Global.GetLang("副本") + " " + (string)f.Attribute("ID") + " " + Server.Tools.StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("参与通关可获得[0]挑战点"), (string)f.Attribute("DayCity")))));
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
public class NPCTaskPart : SelectablePart
{
    public int NpcID;
    public int TaskID;
    public bool NewTask;
}

/// <summary>A daily task's window at an NPC.</summary>
public class RiChangTaskPart : NPCTaskPart { }

/// <summary>A task of another kind's window at an NPC.</summary>
public class TaskPart : NPCTaskPart { }

/// <summary>A part showing goods icons that depend on the role's level.</summary>
public class GoodIconsPart : SelectablePart
{
    public int RefreshedLevel { get; private set; }

    public void RefreshGoodIcons()
    {
        RefreshedLevel = AldaRix.GameEngine.Logic.Global.Data.roleData.Level;
    }
}

public class QiFuPart : GoodIconsPart { }
public class JingLingZhaoHuanPart : GoodIconsPart { }
/// <summary>The smashed-egg storage: the goods it lists, one line each.</summary>
public class ZaDanCangKuPart : SelectablePart
{
    public System.Collections.Generic.List<Server.Data.GoodsData> GoodsDataList;

    public void RefreshGoodsDataList(System.Collections.Generic.List<Server.Data.GoodsData> goodsDataList)
    {
        GoodsDataList = goodsDataList;
        ShowLines(goodsDataList.ConvertAll(g => ConfigGoods.GetGoodsName(g.GoodsID) + " x" + g.GCount).ToArray());
    }
}
public class JingLingCangKuPart : SelectablePart { }
public class MingXiangPart : SelectablePart { }
/// <summary>The recharge: its button pays the amount the player typed through the platform's billing; unpaid, the player is told.</summary>
public class ChongZhiPart : SelectablePart
{
    public AldaRix.GameEngine.SilverLight.TextBox Amount;

    public ChongZhiPart()
    {
        Amount = new AldaRix.GameEngine.SilverLight.TextBox { Name = "Amount" };
        Container.Children.Add(Amount);
        AldaRix.GameEngine.SilverLight.TextBlock pay = new AldaRix.GameEngine.SilverLight.TextBlock { Name = "Pay", Text = AldaRix.GameEngine.Logic.Global.GetLang("立即充值") };
        AldaRix.GameEngine.SilverLight.Canvas.SetTop(pay, 20);
        pay.MouseLeftButtonUp = (s, e) => PlatformSDK.Billing.Pay(AldaRix.GameEngine.Logic.Global.Data.UserID, Amount.text.SafeToInt32(0),
            paid => AldaRix.GameFramework.Logic.Super.HintMainText(AldaRix.GameEngine.Logic.Global.GetLang(paid ? "充值成功" : "充值未完成")));
        Container.Children.Add(pay);
    }
}
public class FangChenPart : SelectablePart { }
public class FuBenTiShiPart : SelectablePart { }
/// <summary>The bag: its choices answer whether they were taken; recycling sells the goods it marks.</summary>
public class ParcelPart : SelectablePart
{
    public new AldaRix.GameFramework.Logic.DPSelectedItemBoolEventHandler DPSelectedItem;

    /// <summary>The bag's recycle button opens the recycle window.</summary>
    public ParcelPart()
    {
        AldaRix.GameEngine.SilverLight.TextBlock huishou = new AldaRix.GameEngine.SilverLight.TextBlock { Name = "Huishou", Text = AldaRix.GameEngine.Logic.Global.GetLang("回收") };
        huishou.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowRecyclePart();
        Container.Children.Add(huishou);
    }

    public void Huishou(bool all)
    {
        AldaRix.GameEngine.Network.GameInstance.Game.SpriteHuishou(all ? 1 : 0);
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
    public AldaRix.GameEngine.SilverLight.TextBlock Line = new AldaRix.GameEngine.SilverLight.TextBlock { Name = "Line" };

    public ChangeServerLinePart()
    {
        Container.Children.Add(Line);
    }

    protected override AldaRix.GameEngine.Network.TCPGameServerCmds DataCmd
    {
        get { return AldaRix.GameEngine.Network.TCPGameServerCmds.CMD_SPR_GETLINEINFO; }
    }
}

/// <summary>The market's stalls, from the page and the stall name searched.</summary>
public class MarketStallListPart : SelectablePart
{
    public void GetNewData(int page, string name)
    {
        AldaRix.GameEngine.Network.GameInstance.Game.SpriteGetPartData(AldaRix.GameEngine.Network.TCPGameServerCmds.CMD_SPR_GETSTALLLIST);
    }
}

/// <summary>The market's goods of a category (-1: all).</summary>
public class MarketItemListPart : SelectablePart
{
    public void GetNewData(int category)
    {
        AldaRix.GameEngine.Network.GameInstance.Game.SpriteGetPartData(AldaRix.GameEngine.Network.TCPGameServerCmds.CMD_SPR_GETMARKETGOODS);
    }
}

/// <summary>The wedding: its date, set by the date picker, shows as a line.</summary>
public class HunYanPart : SelectablePart
{
    private readonly AldaRix.GameEngine.SilverLight.TextBlock dateText = new AldaRix.GameEngine.SilverLight.TextBlock { Name = "WeddingDate" };

    public HunYanPart()
    {
        AldaRix.GameEngine.SilverLight.TextBlock selectDate = new AldaRix.GameEngine.SilverLight.TextBlock { Name = "SelectDate", Text = AldaRix.GameEngine.Logic.Global.GetLang("选择日期") };
        selectDate.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowSelectDateWindow();
        Container.Children.Add(selectDate);
        Container.Children.Add(dateText);
    }

    public void SetDateTime(int year, int month, int day)
    {
        dateText.Text = new System.DateTime(year, month, day).ToString("yyyy-MM-dd");
    }
}

/// <summary>The LuoLan city war's result.</summary>
public class LuolanchengzhanResultPart : SelectablePart
{
    public Server.Data.LuoLanChengZhanResultInfo Result { get; private set; }

    public void Init(Server.Data.LuoLanChengZhanResultInfo result)
    {
        Result = result;
        ShowLines(result.BHName, AldaRix.GameEngine.Logic.Global.GetLang("经验") + " " + result.ExpAward, AldaRix.GameEngine.Logic.Global.GetLang("战功") + " " + result.ZhanGongAward);
    }
}

/// <summary>The LangHun territory's awards.</summary>
public class LangHunLingYuResultPart : SelectablePart
{
    public Server.Data.LangHunLingYuAwardsData Awards { get; private set; }

    public void Init(Server.Data.LangHunLingYuAwardsData awards)
    {
        Awards = awards;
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
    public AldaRix.GameFramework.Logic.DPSelectedItemEventHandler CloseCallBack;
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
    public AldaRix.GameEngine.SilverLight.TextBox ChatTextBox;
    public string PrivateChatRoleName;
    private AldaRix.GameEngine.SilverLight.TextBlock channel;

    public ChatBox()
    {
        ChatTextBox = new AldaRix.GameEngine.SilverLight.TextBox { Name = "ChatTextBox" };
        Container.Children.Add(ChatTextBox);
        channel = new AldaRix.GameEngine.SilverLight.TextBlock { Name = "ChatChannel", Text = AldaRix.GameEngine.Logic.Global.GetLang("频道") };
        channel.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowChatChannelMenu();
        Container.Children.Add(channel);
    }

    public void ShowInputBox(string text, bool focus)
    {
        ChatTextBox.text = text;
    }

    /// <summary>The channel the chat sends to (0-4), shown by its name.</summary>
    public int SendMode;

    public void SetSendMode(int mode)
    {
        SendMode = mode;
        channel.Text = PlayZone.ChatChannelMenu[mode];
    }

    /// <summary>The private chat's role, a line whose click opens the menu of what to do with the role.</summary>
    public void OpenPrivateChat(string roleName)
    {
        PrivateChatRoleName = roleName;
        AldaRix.GameEngine.SilverLight.TextBlock role = new AldaRix.GameEngine.SilverLight.TextBlock { Name = "PrivateChatRole", Text = roleName };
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
    public enum BtnType
    {
        JingLing,
        YuanSuZhiXin,
    }
}

/// <summary>The recharge rewards of the activity centre: the page of its items.</summary>
public class ChongzhiHuikuiPart : SelectablePart
{
    public int ItemPage { get; private set; }

    public void initItemPart(int page)
    {
        ItemPage = page;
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
        SetItemByLevel(false);
    }
}
public class ShiLiPart : SelectablePart { }
