// The classes the Accessors files (holders, casters, factories) name and no other file holds: each holder uses
// none of their members, so each is empty; a UI part or window derives from UserControl like its siblings.
using AldaRix.GameEngine.SilverLight;

/// <summary>
/// Has the same parameters as EventHandler but is a distinct delegate type, so an EventHandler
/// instance can't be assigned to it without wrapping.
/// </summary>
public delegate void EndEventHandler(object sender, System.EventArgs e);

/// <summary>
/// Generic with no constraints, so any pair of key and value types closes it, and each closed form
/// is a separate type.
/// </summary>
public class DictionarySerializable<TKey, TValue> { }

public class OrderIDsStorage
{
    /// <summary>
    /// Nested, so code names it as OrderIDsStorage.VerifyInfo.
    /// </summary>
    public class VerifyInfo { }
}

/// <summary>
/// As subclasses of UserControl these behave exactly like their base, yet each is its own type, so
/// a cast or type check to one of them only matches instances created as that class.
/// </summary>
public class ArmyGroupItem : UserControl { }
public class ArmyTeQuanpartBuShu : UserControl { }
public class AvailableSoulGuards : UserControl { }
public class CaiDaXiaoYiGouItem : UserControl { }
public class CangBaoMiJing_FloorItem : UserControl { }
public class CfgWnd : UserControl { }
public class ChangeServerLineItem : UserControl { }
public class ChatBoxPrivateBtnItem : UserControl { }
public class ChatChannelFilterPart : UserControl { }
public class ChengZhanGzPart : UserControl { }
public class ChongShengYinJiShowPart : UserControl { }
public class CommonCompeteMonthAwardPart : UserControl { }
public class CompeteCityPartTishi : UserControl { }
public class DuanWeiLoversPart : UserControl { }
public class FamilyFlagPart : UserControl { }
public class FamilyFlagUpLevePart : UserControl { }
public class FamilyRequestItem : UserControl { }
public class FortressTaskPetItem : UserControl { }
public class FuBenZhanLiTips : UserControl { }
public class GEquipTips : UserControl { }
public class GEquipTipsResult : UserControl { }
public class GFyingImageEx : UserControl { }
public class GRadarMapPoint : UserControl { }
public class GSkillIcon : UserControl { }
public class GTreeListBoxOneLeveItem : UserControl { }
public class GoodsItem : UserControl { }
public class HefuPartChongzhiFanli : UserControl { }
public class HorseLieQuGoodsShowPart : UserControl { }
public class HuiZhangHuiShouPart : UserControl { }
public class HuoXingLoader : UserControl { }
public class HuodongPartChongzhiHuikuiPartFirstChongzhiPart : UserControl { }
public class HuodongPartChongzhiHuikuiPartItem : UserControl { }
public class HuodongPartChongzhiHuikuiPartLeijiXiaofeiPart : UserControl { }
public class JgsmPart : UserControl { }
public class JgssListItem : UserControl { }
public class JingYanFuBenDetailPart : UserControl { }
public class JingjiAwardPart : UserControl { }
public class JueXingPartHuiShou : UserControl { }
public class JueXingPartSelect : UserControl { }
public class JunxianPart : UserControl { }
public class KuaFuPlunderSeverListItem : UserControl { }
public class KuaFuWangZheMallPart : UserControl { }
public class KuafuJoinPart : UserControl { }
public class LieQuPart : UserControl { }
public class LoadingWindow : UserControl { }
public class LoveFubenHelpPart : UserControl { }
public class MUJieriLeijiDengluListItem : UserControl { }
public class MUJieriLianxuChongzhiItem : UserControl { }
public class MUJieriPartDuihuanItem : UserControl { }
public class MUJieriPartFanbei : UserControl { }
public class MUJieriPartLeijiChongzhiItem : UserControl { }
public class MUJieriPartmeiriChongzhi : UserControl { }
public class MUJieriPartmeiriChongzhiItem : UserControl { }
public class MUJierihuodongPart : UserControl { }
public class MUQiRiKuangHuanPartChongZhi : UserControl { }
public class MUQiRiKuangHuanPartChongZhiItem : UserControl { }
public class MUQiRiKuangHuanPartGoal : UserControl { }
public class MuVipLeveItem : UserControl { }
public class NewCommonHelpWindow : UserControl { }
public class OlympicsYesterdayRecordPart : UserControl { }
public class PKLoversPartAward : UserControl { }
public class PKLoversPartResult : UserControl { }
public class PlayerRecallItem : UserControl { }
public class RecallShop : UserControl { }
public class RequestMarryPart : UserControl { }
public class RiChangGuZhanChangPart : UserControl { }
public class RiChangHuoDongDetailPart : UserControl { }
public class RiChangShuiJingHuanJingPart : UserControl { }
public class RiChangVIPHuoDongPart : UserControl { }
public class RoleAttributeDetailPart : UserControl { }
public class ServerBusy : UserControl { }
public class SettingsAlive : UserControl { }
public class ShenDianRule : UserControl { }
public class ShenDianSHuXingZonglan : UserControl { }
public class ShenShiPartTuiJian : UserControl { }
public class ShiLiPartRenWu : UserControl { }
public class ShiPinIconitem : UserControl { }
public class SkillItem : UserControl { }
public class SpiritTrackItemAttrPart : UserControl { }
public class SpiritTrackPart : UserControl { }
public class SuperDirectBuyPart : UserControl { }
public class TaLuoPaiJiHuoPart : UserControl { }
public class TaLuoPaiTeQuanPart : UserControl { }
public class TabWindow : UserControl { }
public class TaskOverPart : UserControl { }
public class TeamCompeteCreateTeamErJiWindow : UserControl { }
public class TeamPartItem : UserControl { }
public class TerritoryFightPartZhanLingFuLi : UserControl { }
public class WeaponResLoader : UserControl { }
public class XinQuHuoDongListItem : UserControl { }
public class XingHunItem : UserControl { }
public class XuanFuTotalServerOneLevelItem : UserControl { }
public class YanHuiLingQuPart : UserControl { }
public class YanHuiPart : UserControl { }
public class YaoSaiJianYuPart : UserControl { }
public class YaoSaiPaiZhuJingLingPart : UserControl { }
public class ZhanDouLiAwardPart : UserControl { }
public class ZhanMengLianSaiMianRankPart : UserControl { }
public class ZhanMengShenDianPartItem : UserControl { }
public class ZhongShenZhengBaPartChaKanPlayer : UserControl { }
public class ZhongShenZhengBaPartResult : UserControl { }
public class ZhuLing_Part : UserControl { }
public class ZhuanZhiBtnItem : UserControl { }
public class ZhuangBeiTaoZhuangBufferPart : UserControl { }
public class Zhuhun_Part : UserControl { }
public class ZuduiFubenKuaFuPart : UserControl { }
/// <summary>
/// These derive only from object, so equality and hashing go by reference: two separately created
/// instances never compare equal.
/// </summary>
public class ArmyTeamActivity { }
public class ChongShengBaoShiVO { }
public class ChongzhiInfo { }
public class FashionLevelupVO { }
public class GameManager { }
public class GuanZhanRoleMiniData { }
public class HongBaoTipData { }
public class LocalPushManager { }
public class MagicItemVO { }
public class MonsterVO { }
public class PlayerRecall { }
public class RebornBossAwardVO { }
public class RebornIntroBossXML { }
public class RebornLianZhanXML { }
public class RefineTypeXmlData { }
public class ServerBufferZhaoHui { }
public class SettingMapVO { }
public class SettingsDistanceConfig { }
public class ShenQiData { }
public class SoulCometStoneGatheringAttribute { }
public class SoulRecyclingAttribute { }
public class SpriteStateBase { }
public class StoneStrengtheningAttribute { }
public class SystemHintData { }
public class TarotKingData { }
public class TaskRankInF { }
public class TeQuanJiHuoVO { }
public class TeQuanJianLiXML { }
public class TujianXmlData { }
public class UsedYuansuEqipData { }
public class WaitForCDNAsset { }
public class WolfSoulField_Attack { }
public class WolfSoulField_World { }
public class YinJiData { }
public class ZhuYinJiCfgData { }

namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// Declared in AldaRix.GameEngine.Logic, so code outside that namespace must import it or
    /// qualify the name.
    /// </summary>
    public class Caching3DSubObjectsItem { }
    public class ChatTextItem { }
    public class MaterialCachingItemRefl { }
    public class MonsterCachingItem2 { }
    public class StoryBoard { }
}

namespace AldaRix.GameFramework.Logic
{
    public class SystemHelpKeysData { }
}

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// Derives from EventArgs, so an instance can be passed wherever EventArgs is taken.
    /// </summary>
    public class DownloadEventArgs : System.EventArgs { }
    /// <summary>
    /// By parameter contravariance, a method taking (object, EventArgs) can also be bound to this
    /// delegate.
    /// </summary>
    public delegate void DownloaderEventHander(object sender, DownloadEventArgs e);
    public class RectangleSL : UserControl { }
}

namespace AldaRix.GameEngine.Sprite
{
    /// <summary>
    /// Same signature as EndEventHandler, but the two delegate types don't convert into each other.
    /// </summary>
    public delegate void CoordinateEventHandler(object sender, System.EventArgs e);
}

namespace AldaRix.Drawing
{
    /// <summary>
    /// A float 2D point with value equality, separate from the integer Point.
    /// </summary>
    public struct PointF
    {
        public float X;
        public float Y;

        /// <summary>
        /// Compares exactly, with no tolerance, so a coordinate of NaN makes a point unequal even
        /// to itself.
        /// </summary>
        public static bool operator ==(PointF a, PointF b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(PointF a, PointF b) { return !(a == b); }
        /// <summary>
        /// Only a boxed PointF can be equal; an integer Point with the same values is not.
        /// </summary>
        public override bool Equals(object o) { return o is PointF && (PointF)o == this; }
        /// <summary>
        /// XOR is symmetric, so (1,2) and (2,1) share a hash, and every point with X equal to Y
        /// hashes to 0.
        /// </summary>
        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode(); }
    }
}

namespace Mellalia.Contract
{
    public class KuaFuServerLoginData { }
}
