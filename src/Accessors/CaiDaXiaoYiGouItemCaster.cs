/*
 * Casts with as, so null or any object that is not a CaiDaXiaoYiGouItem yields null instead of
 * throwing.
 */
using UnityEngine;

namespace Accessors {
internal sealed class CaiDaXiaoYiGouItemCaster {
[System.Diagnostics.DebuggerNonUserCodeAttribute]    [System.Diagnostics.DebuggerStepThroughAttribute]    internal static CaiDaXiaoYiGouItem Cast(object value) {return value as CaiDaXiaoYiGouItem;}
}
}
