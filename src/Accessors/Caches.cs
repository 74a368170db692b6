/*
 * Groups small internal sealed holder classes, each exposing either one static field or one static
 * helper method. The field holders keep one shared reference to a UI part, data record, list or
 * engine object. Nothing here assigns them, so each starts at its type's default value, and the
 * code that writes it decides when it is valid. The helpers wrap single expressions: array
 * allocation, casts, vector arithmetic and conversion, point equality and a type-handle lookup.
 * The holders share no state with one another and need no call order.
 */
using AldaRix.GameEngine.SilverLight;
namespace Accessors { 

    /// <summary>
    /// Like the other field holders here, this class has no instance members. Its static field is
    /// shared across the application domain and keeps its type's default until some code assigns
    /// it, so readers must handle the unset case.
    /// </summary>
    internal sealed class SystemWizardPartCache {
        internal static SystemWizardPartMU CachedPart;
    }
    
    internal sealed class JieRiFanBeiItemIndex {
        /// <summary>
        /// The dictionary is null until some code creates it. Once it exists, indexing a missing
        /// int key throws KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<int, Server.Data.JieRiFanBeiItemData> ItemsById;
    }
    
    internal sealed class JgssListItemCache {
        internal static JgssListItem CachedItem;
    }
    
    internal sealed class HuodongPartCache {
        internal static HuodongPartChongzhiHuikuiPartLeijiXiaofeiPart CachedPart;
    }
    
    internal sealed class HuodongChongzhiItemArrayFactory {
        
        /// <summary>
        /// These attributes make the debugger step over this method and, with Just My Code on, hide
        /// it from the call stack, so stepping goes straight back to the caller.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static HuodongPartChongzhiHuikuiPartItem[] CreateArray(int length) {
            // Every element starts at its type's default. A length of 0 gives an empty array and a
            // negative length throws OverflowException; for example, length 3 gives indexes 0 to
            // 2, all unset.
            return new HuodongPartChongzhiHuikuiPartItem[length];
        }
    }
    
    internal sealed class PkLoversAwardCache {
        internal static PKLoversPartAward CachedAward;
    }
    
    internal sealed class RebornLianZhanCache {
        internal static RebornLianZhanXML CachedXml;
    }
    
    internal sealed class PointFComparer {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static bool PointsEqual(AldaRix.Drawing.PointF first, AldaRix.Drawing.PointF second) {
            // The result depends entirely on the == operator defined by AldaRix.Drawing.PointF, so
            // the equality rule is whatever that operator implements.
            return first==second;
        }
    }
    
    internal sealed class CangBaoFloorItemArrayFactory {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static CangBaoMiJing_FloorItem[] CreateArray(int length) {
            // Follows the same contract as the other array factories: default-filled elements, an
            // empty array for 0 and OverflowException for a negative length.
            return new CangBaoMiJing_FloorItem[length];
        }
    }
    
    internal sealed class ChatTextItemListCache {
        /// <summary>
        /// One List instance is shared by all callers, so an Add or Clear through this field is
        /// seen everywhere. Changing the list while another path enumerates it makes that
        /// enumeration throw InvalidOperationException.
        /// </summary>
        internal static System.Collections.Generic.List<AldaRix.GameEngine.Logic.ChatTextItem> CachedList;
    }
    
    internal sealed class AnimationArrayFactory {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static UnityEngine.Animation[] CreateArray(int length) {
            // UnityEngine.Animation is a class, so each slot starts null and must be filled with
            // component references before use.
            return new UnityEngine.Animation[length];
        }
    }
    
    internal sealed class CompletionCallbackCast {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static System.Action<UnityEngine.WWW, object> ToCompletionCallback(object value) {
            // A null argument comes back as null, and any object that is not an Action<WWW,
            // object> throws InvalidCastException.
            return ((System.Action<UnityEngine.WWW, object>)(value));
        }
    }
    
    internal sealed class JingYanFuBenDetailCache {
        internal static JingYanFuBenDetailPart CachedPart;
    }
    
    internal sealed class DownloaderEventHandlerCache {
        internal static AldaRix.GameEngine.SilverLight.DownloaderEventHander CachedHandler;
    }
    
    internal sealed class Vector2Converter {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static UnityEngine.Vector4 ToVector4(UnityEngine.Vector2 vector) {
            // Unity's Vector2-to-Vector4 conversion copies x and y and sets z and w to 0, so (3,
            // 5) becomes (3, 5, 0, 0).
            return ((UnityEngine.Vector4)(vector));
        }
    }
    
    internal sealed class LieQuPartCache {
        internal static LieQuPart CachedPart;
    }
    
    internal sealed class RoleAttributeDetailCache {
        internal static RoleAttributeDetailPart CachedPart;
    }
    
    internal sealed class MoShenMiBaoCache {
        internal static MoShenMiBaoPart CachedPart;
    }
    
    internal sealed class BangHuiLingDiItemCache {
        internal static Server.Data.BangHuiLingDiItemData CachedItem;
    }
    
    internal sealed class KuaFuLoginCache {
        internal static Mellalia.Contract.KuaFuServerLoginData CachedLogin;
    }
    
    internal sealed class XingHunItemCache {
        internal static XingHunItem CachedItem;
    }
    
    internal sealed class HelpWindowCache {
        internal static NewCommonHelpWindow CachedWindow;
    }
    
    internal sealed class AtlasCaster {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static UIAtlas AsAtlas(object value) {
            // The as operator returns null both for null and for any object that is not a UIAtlas,
            // so callers test for null rather than catch an exception.
            return (value as UIAtlas);
        }
    }
    
    internal sealed class ChatChannelFilterCache {
        internal static ChatChannelFilterPart CachedPart;
    }
    
    internal sealed class MuJieriChongzhiCache {
        internal static MUJieriPartmeiriChongzhi CachedPart;
    }
    
    internal sealed class SelectDateCache {
        internal static SelectDatePart CachedPart;
    }
    
    internal sealed class JueXingRecycleCache {
        internal static JueXingPartHuiShou CachedPart;
    }
    
    internal sealed class CoordinateHandlerCast {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static AldaRix.GameEngine.Sprite.CoordinateEventHandler ToCoordinateHandler(object value) {
            // A direct cast: null yields null, and a non-matching object throws
            // InvalidCastException.
            return ((AldaRix.GameEngine.Sprite.CoordinateEventHandler)(value));
        }
    }
    
    internal sealed class ZhuanZhiBtnArrayFactory {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static ZhuanZhiBtnItem[] CreateArray(int length) {
            return new ZhuanZhiBtnItem[length];
        }
    }
    
    internal sealed class WorldNavigationCache {
        internal static WorldNavigationPart CachedPart;
    }
    
    internal sealed class TeamCompeteCache {
        internal static TeamCompetePart CachedPart;
    }
    
    internal sealed class QuickKeyArrayFactory {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static AldaRix.GameFramework.Logic.QuickKeyItem[] CreateArray(int length) {
            // Each call returns a new array, so two calls never share storage.
            return new AldaRix.GameFramework.Logic.QuickKeyItem[length];
        }
    }
    
    internal sealed class JiYuanActivityCache {
        internal static JiYuanHuoDongPart CachedPart;
    }
    
    internal sealed class JunTuanRoleListCache {
        /// <summary>
        /// The list is null until created; after that, every reader of the field sees the same
        /// contents.
        /// </summary>
        internal static System.Collections.Generic.List<Server.Data.JunTuanRoleData> CachedList;
    }
    
    internal sealed class RebornRankAdmireCache {
        internal static Server.Data.RebornRankAdmireData CachedData;
    }
    
    internal sealed class YaoSaiJianYuCache {
        internal static YaoSaiJianYuPart CachedPart;
    }
    
    internal sealed class Vector2Scaler {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static UnityEngine.Vector2 Scale(UnityEngine.Vector2 vector, float factor) {
            // Multiplies each component by factor, so (2, 3) times 0.5 gives (1, 1.5); a negative
            // factor reverses the direction.
            return (vector*factor);
        }
    }
    
    internal sealed class HuiZhangRecycleCache {
        internal static HuiZhangHuiShouPart CachedPart;
    }
    
    internal sealed class MazingerStoreCache {
        internal static Server.Data.MazingerStoreData CachedData;
    }
    
    internal sealed class RiChangDetailCache {
        internal static RiChangHuoDongDetailPart CachedPart;
    }
    
    internal sealed class GTreeItemListCache {
        internal static System.Collections.Generic.List<GTreeListBoxOneLeveItem> CachedList;
    }
    
    internal sealed class MuVipLevelCache {
        internal static MuVipLeveItem CachedItem;
    }
    
    internal sealed class PopupListCache {
        internal static UIPopupList CachedList;
    }
    
    internal sealed class MuJieriActivityCache {
        internal static MUJierihuodongPart CachedPart;
    }
    
    internal sealed class BangHuiDetailCache {
        internal static Server.Data.BangHuiDetailData CachedData;
    }
    
    internal sealed class ArmyGroupCache {
        internal static ArmyGroupItem CachedItem;
    }
    
    internal sealed class LangHunResultCache {
        internal static LangHunLingYuResultPart CachedPart;
    }
    
    internal sealed class BoneWeightArrayFactory {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static UnityEngine.BoneWeight[] CreateArray(int length) {
            // BoneWeight is a struct, so every element starts with zero weights and zero bone
            // indices rather than null.
            return new UnityEngine.BoneWeight[length];
        }
    }
    
    internal sealed class NoBorderWindowCache {
        internal static NoBorderWindow CachedWindow;
    }
    
    internal sealed class JueXingCache {
        internal static JueXingPart CachedPart;
    }
    
    internal sealed class AvailableSoulGuardCache {
        internal static AvailableSoulGuards CachedGuards;
    }
    
    internal sealed class KeyframeArrayFactory {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static UnityEngine.Keyframe[] CreateArray(int length) {
            // Keyframe is a struct, so each element starts with all fields 0 until it is assigned.
            return new UnityEngine.Keyframe[length];
        }
    }
    
    internal sealed class JingjiAwardCache {
        internal static JingjiAwardPart CachedPart;
    }
    
    internal sealed class JiaoYiSuoCache {
        internal static JiaoYiSuoPart CachedPart;
    }
    
    internal sealed class DownloadEventArgsCache {
        internal static AldaRix.GameEngine.SilverLight.DownloadEventArgs CachedArgs;
    }
    
    internal sealed class ShenDianAttributeCache {
        internal static ShenDianSHuXingZonglan CachedOverview;
    }
    
    internal sealed class GEquipTipsCache {
        internal static GEquipTipsResult CachedResult;
    }
    
    internal sealed class XElementEnumeratorCache {
        /// <summary>
        /// An enumerator keeps its own position, so every user of this field shares one cursor.
        /// MoveNext from any caller advances it for all, and an exhausted enumerator stays
        /// exhausted until it is replaced.
        /// </summary>
        internal static System.Collections.Generic.IEnumerator<System.Xml.Linq.XElement> CachedEnumerator;
    }
    
    internal sealed class ChengZhanGzCache {
        internal static ChengZhanGzPart CachedPart;
    }
    
    internal sealed class FamilyRequestCache {
        internal static FamilyRequestItem CachedItem;
    }
    
    internal sealed class TabWindowCache {
        internal static TabWindow CachedWindow;
    }
    
    internal sealed class WwwFormCache {
        /// <summary>
        /// Fields added to this form accumulate for every user of the slot until the form itself is
        /// replaced.
        /// </summary>
        internal static UnityEngine.WWWForm CachedForm;
    }
    
    internal sealed class Vector3Divider {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static UnityEngine.Vector3 ScaleDown(UnityEngine.Vector3 vector, float divisor) {
            // Divides each component by divisor, so (4, 2, 6) / 2 gives (2, 1, 3). A divisor of 0
            // follows float rules: (1, 0, -1) gives positive infinity, NaN and negative infinity.
            return (vector/divisor);
        }
    }
    
    internal sealed class SubForgeCache {
        internal static SubForgePart CachedPart;
    }
    
    internal sealed class SpriteActionCache {
        internal static Server.Data.SpriteActionData CachedData;
    }
    
    internal sealed class RebirthMainCache {
        internal static RebirthMainPart CachedPart;
    }
    
    internal sealed class JunxianCache {
        internal static JunxianPart CachedPart;
    }
    
    internal sealed class SkillItemCache {
        internal static SkillItem CachedItem;
    }
    
    internal sealed class GoodsPackListCache {
        internal static Server.Data.GoodsPackListData CachedList;
    }
    
    internal sealed class ChengJiuSystemCache {
        internal static ChengJiuSystemPart CachedPart;
    }
    
    internal sealed class TransformTypeHandleProvider {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static System.RuntimeTypeHandle TransformTypeHandle() {
            // typeof resolves Transform's Type at compile time. Its TypeHandle is a lightweight
            // token that Type.GetTypeFromHandle turns back into the same Type.
            return typeof(UnityEngine.Transform).TypeHandle;
        }
    }
    
    internal sealed class YaoSaiDataCache {
        internal static Server.Data.YaoSaiData CachedData;
    }
    
    internal sealed class ChongzhiInfoCache {
        internal static ChongzhiInfo CachedInfo;
    }
    
    internal sealed class HorseLieQuGoodsCache {
        internal static HorseLieQuGoodsShowPart CachedPart;
    }
    
    internal sealed class TextBlockCaster {
        
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        internal static GTextBlockEx AsTextBlock(object value) {
            // Returns null both for null input and for objects that are not GTextBlockEx; it never
            // throws on a type mismatch.
            return (value as GTextBlockEx);
        }
    }
}
