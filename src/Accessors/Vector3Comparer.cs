/*
 * True only when the vectors differ beyond Unity's approximate equality tolerance, not on any
 * float difference.
 */
using UnityEngine;

namespace Accessors {
internal sealed class Vector3Comparer {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static bool IsNotEqual(UnityEngine.Vector3 left, UnityEngine.Vector3 right) {return left != right;}
}
}
