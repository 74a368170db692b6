// The parts of the windows the main screen opens from NPCs' functions and its menus: each shows its window and
// gives the player's choices to DPSelectedItem.

/// <summary>An NPC's shop: what it sells (its sale type: goods, materials, bound materials, gems, or a list).</summary>
public class NPCSalePart : SelectablePart
{
    public int NpcID;
    public int SaleType;
}

public class ForgePart : SelectablePart { }
public class EnhancePart : SelectablePart { }
public class EnchaseBijouPart : SelectablePart { }
public class SyntesizePart : SelectablePart { }
public class EquipUpgradePart : SelectablePart { }
public class RepetitionPart : SelectablePart { }
public class YabiaoPart : SelectablePart { }
public class ShiLianTaPart : SelectablePart { }
public class PortableBagPart : SelectablePart { }
public class GamePayerRolePart : SelectablePart { }
public class HuiZhangShopPart : SelectablePart { }
public class HunqiShopPart : SelectablePart { }
public class ZhuanZhiPart : SelectablePart { }
public class ZhuanShengPart : SelectablePart { }
public class ActivityPart : SelectablePart { }
public class MuDuiHuanPart : SelectablePart { }
public class HuoDongPart : SelectablePart { }
public class JoinHunYanPart : SelectablePart { }
public class MUVipPart : SelectablePart { }
public class ErrMsgPart : SelectablePart { }
public class ExceptionPart : SelectablePart { }
public class SortListPart : SelectablePart { }
public class EmailPart : SelectablePart { }
public class DailyTasksPart : SelectablePart { }
public class WorldMapPart : SelectablePart { }
public class FriendsPart : SelectablePart { }
public class TeamPart : SelectablePart { }
public class ChengJiuPart : SelectablePart { }
public class PVPMenuPart : SelectablePart { }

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
public class ZaDanCangKuPart : SelectablePart { }
public class JingLingCangKuPart : SelectablePart { }
public class MingXiangPart : SelectablePart { }
public class ChongZhiPart : SelectablePart { }
public class FangChenPart : SelectablePart { }
public class FuBenTiShiPart : SelectablePart { }
public class ParcelPart : SelectablePart { }
public class TianTiArenaPart : SelectablePart { }
public class AvailableGoodsPart : SelectablePart { }
public class DiamondUplevelPart : SelectablePart { }
public class FluorescentDiamondPart : SelectablePart { }
public class DiamondDigAnimationPart : SelectablePart { }
public class KuafuLianshaPart : SelectablePart { }
public class LowPowerPart : SelectablePart { }
public class NumberKeyboardPart : SelectablePart { }

/// <summary>The server lines: it asks the server for them.</summary>
public class ChangeServerLinePart : SelectablePart
{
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

/// <summary>The wedding: its date is set by the date picker.</summary>
public class HunYanPart : SelectablePart
{
    public System.DateTime WeddingDate { get; private set; }

    public void SetDateTime(int year, int month, int day)
    {
        WeddingDate = new System.DateTime(year, month, day);
    }
}

/// <summary>The LuoLan city war's result.</summary>
public class LuolanchengzhanResultPart : SelectablePart
{
    public Server.Data.LuoLanChengZhanResultInfo Result { get; private set; }

    public void Init(Server.Data.LuoLanChengZhanResultInfo result)
    {
        Result = result;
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
