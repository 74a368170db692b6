using AldaRix.GameEngine.SilverLight;
using System;
using System.Diagnostics;

namespace Accessors
{
    /// <summary>
    /// Each holder is one static slot shared by all callers. It is null until something assigns it,
    /// and a later assignment replaces the earlier one.
    /// </summary>
    internal sealed class SystemHintDataHolder
    {
        internal static SystemHintData CachedSystemHintData;
    }

    sealed class MaterialCaster
    {
        /// <summary>
        /// These attributes make the debugger step over the method and treat it as non-user code.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static UnityEngine.Material AsMaterial(object value)
        {
            // 'as' gives null for null or for any non-Material value and never throws.
            return value as UnityEngine.Material;
        }
    }

    sealed class OlympicsYesterdayRecordPartHolder
    {
        internal static OlympicsYesterdayRecordPart CachedOlympicsYesterdayRecordPart;
    }

    sealed class IntDoubleArrayDictionaryCaster
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static System.Collections.Generic.Dictionary<int, double[]> AsIntDoubleArrayDictionary(object value)
        {
            // An explicit cast passes null through, but a value of any other type throws
            // InvalidCastException.
            return (System.Collections.Generic.Dictionary<int, double[]>) value;
        }
    }

    sealed class TaskRankInFResetter
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static void ResetTaskRank(ref TaskRankInF value)
        {
            // Through ref this clears the caller's own variable to default, with every field zero,
            // false or null.
            value = default(TaskRankInF);
        }
    }

    sealed class GameObjectArrayFactory
    {
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal static UnityEngine.GameObject[] CreateGameObjectArray(int length)
        {
            // Zero gives an empty array and a negative length throws OverflowException. Every
            // element starts as null.
            return new UnityEngine.GameObject[length];
        }
    }

    sealed class MeshFilterTypeHandleProvider
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static System.RuntimeTypeHandle GetMeshFilterTypeHandle()
        {
            // The handle for a type stays the same for the life of the process.
            return typeof(UnityEngine.MeshFilter).TypeHandle;
        }
    }

    sealed class ChongShengYinJiShowPartHolder
    {
        internal static ChongShengYinJiShowPart CachedChongShengYinJiShowPart;
    }

    sealed class TeQuanJiHuoVOHolder
    {
        internal static TeQuanJiHuoVO CachedTeQuanJiHuoVO;
    }

    sealed class MUJieriLeijiDengluListItemHolder
    {
        internal static MUJieriLeijiDengluListItem CachedMUJieriLeijiDengluListItem;
    }

    sealed class SaleGoodsDataHolder
    {
        internal static Server.Data.SaleGoodsData CachedSaleGoodsData;
    }

    sealed class WolfSoulFieldAttackHolder
    {
        internal static WolfSoulField_Attack CachedWolfSoulFieldAttack;
    }

    sealed class TransformCaster
    {
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal static UnityEngine.Transform AsTransform(object value)
        {
            return value as UnityEngine.Transform;
        }
    }

    sealed class PlayerRecallItemArrayHolder
    {
        /// <summary>
        /// The field holds a reference to the array, so changes made through either reference show
        /// in both.
        /// </summary>
        internal static PlayerRecallItem[] CachedPlayerRecallItemArray;
    }

    sealed class KuaFuWangZheMallPartHolder
    {
        internal static KuaFuWangZheMallPart CachedKuaFuWangZheMallPart;
    }

    sealed class MUWeaponMasterInfoHolder
    {
        internal static XMLCreater.MUWeaponMasterInfo CachedMUWeaponMasterInfo;
    }

    sealed class YabiaoPartHolder
    {
        internal static YabiaoPart CachedYabiaoPart;
    }

    sealed class HongBaoDetailsPartHolder
    {
        internal static HongBaoDetailsPart CachedHongBaoDetailsPart;
    }

    sealed class LocalPushManagerHolder
    {
        internal static LocalPushManager CachedLocalPushManager;
    }

    sealed class BitmapHolder
    {
        internal static Bitmap CachedBitmap;
    }

    sealed class KuaFuPlunderSeverListItemHolder
    {
        internal static KuaFuPlunderSeverListItem CachedKuaFuPlunderSeverListItem;
    }

    sealed class MaterialArrayHolder
    {
        internal static UnityEngine.Material[] CachedMaterialArray;
    }

    sealed class SettingsDistanceConfigHolder
    {
        internal static SettingsDistanceConfig CachedSettingsDistanceConfig;
    }

    sealed class Vector2ArrayFactory
    {
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal static UnityEngine.Vector2[] CreateVector2Array(int length)
        {
            return new UnityEngine.Vector2[length];
        }
    }

    sealed class MeshArrayFactory
    {
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal static UnityEngine.Mesh[] CreateMeshArray(int length)
        {
            return new UnityEngine.Mesh[length];
        }
    }

    sealed class ShiPinIconitemHolder
    {
        internal static ShiPinIconitem CachedShiPinIconitem;
    }

    sealed class FuBenZhanLiTipsHolder
    {
        internal static FuBenZhanLiTips CachedFuBenZhanLiTips;
    }

    sealed class TeamMemberDataHolder
    {
        internal static Server.Data.TeamMemberData CachedTeamMemberData;
    }

    sealed class RefineTypeXmlDataHolder
    {
        internal static RefineTypeXmlData CachedRefineTypeXmlData;
    }

    sealed class SuperDirectBuyPartHolder
    {
        internal static SuperDirectBuyPart CachedSuperDirectBuyPart;
    }

    sealed class ShenShiPartHolder
    {
        internal static ShenShiPart CachedShenShiPart;
    }

    sealed class GMenuPartHolder
    {
        internal static GMenuPart CachedGMenuPart;
    }

    sealed class RidePetPartHolder
    {
        internal static RidePetPart CachedRidePetPart;
    }

    sealed class YaoSaiPaiZhuJingLingPartHolder
    {
        internal static YaoSaiPaiZhuJingLingPart CachedYaoSaiPaiZhuJingLingPart;
    }

    sealed class ZhongShenZhengBaPartResultHolder
    {
        internal static ZhongShenZhengBaPartResult CachedZhongShenZhengBaPartResult;
    }

    sealed class MouseLeftButtonUpEventHandlerCaster
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static MouseLeftButtonUpEventHandler AsMouseLeftButtonUpEventHandler(object value)
        {
            // A delegate cast passes null, but a delegate of another type throws even when its
            // signature matches.
            return (MouseLeftButtonUpEventHandler) value;
        }
    }

    sealed class XElementEnumerableHolder
    {
        internal static System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> CachedXElementEnumerable;
    }

    sealed class AnimatorArrayHolder
    {
        internal static UnityEngine.Animator[] CachedAnimatorArray;
    }

    sealed class PointFCaster
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static AldaRix.Drawing.PointF AsPointF(object value)
        {
            // Any value that is not a PointF throws InvalidCastException.
            return (AldaRix.Drawing.PointF) value;
        }
    }

    sealed class MUJieriPartLeijiChongzhiItemHolder
    {
        internal static MUJieriPartLeijiChongzhiItem CachedMUJieriPartLeijiChongzhiItem;
    }

    sealed class MeshRendererCaster
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static UnityEngine.MeshRenderer AsMeshRenderer(object value)
        {
            return value as UnityEngine.MeshRenderer;
        }
    }

    sealed class ZtBuffServerInfoCaster
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static Server.Data.ZtBuffServerInfo AsZtBuffServerInfo(object value)
        {
            return (Server.Data.ZtBuffServerInfo) value;
        }
    }

    sealed class YanHuiPartHolder
    {
        internal static YanHuiPart CachedYanHuiPart;
    }

    sealed class YinJiDataHolder
    {
        internal static YinJiData CachedYinJiData;
    }

    sealed class GEquipTipsHolder
    {
        internal static GEquipTips CachedGEquipTips;
    }

    sealed class Caching3DSubObjectsItemHolder
    {
        internal static AldaRix.GameEngine.Logic.Caching3DSubObjectsItem CachedCaching3DSubObjectsItem;
    }

    sealed class ObjectCaster
    {
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal static object AsObject(object value)
        {
            // Every reference converts to object, so this returns value unchanged and never fails.
            return value as object;
        }
    }

    sealed class SettingsAliveHolder
    {
        internal static SettingsAlive CachedSettingsAlive;
    }

    sealed class KuaFuPlunderServerInFPartHolder
    {
        internal static KuaFuPlunderServerInFPart CachedKuaFuPlunderServerInFPart;
    }

    sealed class ShenShiPartTuiJianHolder
    {
        internal static ShenShiPartTuiJian CachedShenShiPartTuiJian;
    }

    sealed class XElementDictionaryHolder
    {
        internal static System.Collections.Generic.Dictionary<int, System.Xml.Linq.XElement> CachedXElementDictionary;
    }

    sealed class MUForceCraftAllHolder
    {
        internal static XMLCreater.MUForceCraftAll CachedMUForceCraftAll;
    }

    sealed class SettingMapVOHolder
    {
        internal static SettingMapVO CachedSettingMapVO;
    }

    sealed class ArmyTeamActivityHolder
    {
        internal static ArmyTeamActivity CachedArmyTeamActivity;
    }

    sealed class RiChangShuiJingHuanJingPartHolder
    {
        internal static RiChangShuiJingHuanJingPart CachedRiChangShuiJingHuanJingPart;
    }

    sealed class SoulRecyclingAttributeDictionaryHolder
    {
        internal static System.Collections.Generic.Dictionary<int, SoulRecyclingAttribute> CachedSoulRecyclingAttributeDictionary;
    }

    sealed class Vector2Resetter
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static void ResetVector2(ref UnityEngine.Vector2 value)
        {
            // The default Vector2 is (0, 0).
            value = default(UnityEngine.Vector2);
        }
    }

    sealed class BoolActionHolder
    {
        /// <summary>
        /// The three bool arguments reach the action in the order they are passed.
        /// </summary>
        internal static System.Action<bool, bool, bool> CachedBoolAction;
    }

    sealed class ChongShengYinJiPartHolder
    {
        internal static ChongShengYinJiPart CachedChongShengYinJiPart;
    }

    sealed class TeQuanJianLiXMLHolder
    {
        internal static TeQuanJianLiXML CachedTeQuanJianLiXML;
    }

    sealed class AnimatorHolder
    {
        internal static UnityEngine.Animator CachedAnimator;
    }

    sealed class MonsterVOCaster
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static MonsterVO AsMonsterVO(object value)
        {
            return value as MonsterVO;
        }
    }

    sealed class MUAllCompLevelHolder
    {
        internal static XMLCreater.MUAllCompLevel CachedMUAllCompLevel;
    }

    sealed class ChongShengBaoShiVOHolder
    {
        internal static ChongShengBaoShiVO CachedChongShengBaoShiVO;
    }

    sealed class PlayerRecallHolder
    {
        internal static PlayerRecall CachedPlayerRecall;
    }

    sealed class ZhanDouLiAwardPartHolder
    {
        internal static ZhanDouLiAwardPart CachedZhanDouLiAwardPart;
    }

    sealed class TeamCompeteCreateTeamErJiWindowHolder
    {
        internal static TeamCompeteCreateTeamErJiWindow CachedTeamCompeteCreateTeamErJiWindow;
    }

    sealed class SystemNaviBoxHolder
    {
        internal static SystemNaviBox CachedSystemNaviBox;
    }

    sealed class ChatBoxPrivateBtnItemHolder
    {
        internal static ChatBoxPrivateBtnItem CachedChatBoxPrivateBtnItem;
    }

    sealed class MonsterCachingItem2QueueHolder
    {
        /// <summary>
        /// A queue is first in, first out: items come out in the order they were added.
        /// </summary>
        internal static System.Collections.Generic.Queue<AldaRix.GameEngine.Logic.MonsterCachingItem2>
            CachedMonsterCachingItem2Queue;
    }

    sealed class FileStreamHolder
    {
        /// <summary>
        /// Keeping the stream here does not close it; whoever opened it must dispose it.
        /// </summary>
        internal static System.IO.FileStream CachedFileStream;
    }

    sealed class SystemHelpKeysDataHolder
    {
        internal static AldaRix.GameFramework.Logic.SystemHelpKeysData CachedSystemHelpKeysData;
    }

    sealed class LineDataCaster
    {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal static Server.Data.LineData AsLineData(object value)
        {
            return value as Server.Data.LineData;
        }
    }

    sealed class GSkillIconHolder
    {
        internal static GSkillIcon CachedGSkillIcon;
    }

    sealed class RiChangVIPHuoDongPartHolder
    {
        internal static RiChangVIPHuoDongPart CachedRiChangVIPHuoDongPart;
    }

    sealed class HSTextFieldHolder
    {
        internal static HSTextField CachedHSTextField;
    }

    sealed class ServerBusyHolder
    {
        internal static ServerBusy CachedServerBusy;
    }

    sealed class StallOutLineSetPartHolder
    {
        internal static StallOutLineSetPart CachedStallOutLineSetPart;
    }
}
