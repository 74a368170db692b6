/*
 * Returns value as a Mesh, or null for null or non-Mesh input.
 */
using UnityEngine;

namespace Accessors {
internal sealed class MeshCaster {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static UnityEngine.Mesh Cast(object value) {return value as UnityEngine.Mesh;}
}
}
