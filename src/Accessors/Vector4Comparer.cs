/*
 * Tests Vector4 equality with Unity's approximate comparison, so tiny float differences still
 * count as equal.
 */
using UnityEngine;

namespace Accessors {
internal sealed class Vector4Comparer {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static bool IsEqual(UnityEngine.Vector4 left, UnityEngine.Vector4 right) {return left == right;}
}
}
