/*
 * Resets the given Bounds in place to a default one, with zero center and zero extents.
 */
using UnityEngine;

namespace Accessors {
internal sealed class BoundsResetter {
[System.Diagnostics.DebuggerNonUserCodeAttribute]    [System.Diagnostics.DebuggerStepThroughAttribute]    internal static void Reset(ref UnityEngine.Bounds value) {value = new UnityEngine.Bounds();}
}
}
