/*
 * Overwrites the matrix in place with all zeros, which is not the identity matrix.
 */
using UnityEngine;

namespace Accessors {
internal sealed class Matrix4x4Resetter {
[System.Diagnostics.DebuggerNonUserCodeAttribute]    [System.Diagnostics.DebuggerStepThroughAttribute]    internal static void Reset(ref UnityEngine.Matrix4x4 value) {value = new UnityEngine.Matrix4x4();}
}
}
