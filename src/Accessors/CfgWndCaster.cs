/*
 * Returns value as CfgWnd, or null when value is null or another type.
 */
using UnityEngine;

namespace Accessors {
internal sealed class CfgWndCaster {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static CfgWnd Cast(object value) {return value as CfgWnd;}
}
}
