/*
 * Declares empty classes in the server data namespace: with no fields or methods, each serves only
 * as a type other code can name, hold, cast or compare, and any two instances compare by
 * reference.
 */
namespace Server.Data
{
    // The server data the Accessors files name: plain classes, their fields not used by any holder.
    public class ActivityIconStateData { }
    public class BangHuiLingDiItemData { }
    public class ClientVerifyGift { }
    public class DJRoomData { }
    public class GVoicePriorityData { }
    public class GoodsPackListData { }
    public class JieRiFanBeiItemData { }
    public class JieriRecvKingItemData { }
    public class JunTuanRoleData { }
    public class KFEscapeRankInfo { }
    public class KuaFuLueDuoMainInfo { }
    public class LineData { }
    public class LingYuData { }
    public class MazingerStoreData { }
    public class RebornRankAdmireData { }
    public class RoleOccuNameZhanLi { }
    public class SC_SprUseGoods { }
    public class SaleGoodsData { }
    public class SpriteActionData { }
    public class TeamMemberData { }
    public class UnionPalaceData { }
    public class YaoSaiData { }
    public class ZhanDuiZhengBaZhanDuiData { }
}
