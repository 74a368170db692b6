/*
 * Allocates an XuanFuTotalServerOneLevelItem array of the given length, each slot at its type's
 * default value.
 */
using UnityEngine;

namespace Accessors {
internal sealed class XuanFuTotalServerOneLevelItemArrayFactory {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static XuanFuTotalServerOneLevelItem[] CreateArray(int length) {return new XuanFuTotalServerOneLevelItem[length];}
}
}
