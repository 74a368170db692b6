/*
 * Casts value to Server.Data.SC_SprUseGoods with as; a mismatched or null value yields null.
 */
using UnityEngine;

namespace Accessors {
internal sealed class SprUseGoodsCaster {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static Server.Data.SC_SprUseGoods Cast(object value) {return value as Server.Data.SC_SprUseGoods;}
}
}
