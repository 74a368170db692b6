/*
 * Turns a LayerMask into its int bit mask; layer 3 alone gives 8.
 */
using UnityEngine;

namespace Accessors {
internal sealed class LayerMaskConverter {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static int ToInt(UnityEngine.LayerMask value) {return (int) value;}
}
}
