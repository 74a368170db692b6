/*
 * Allocates a string array of the given length whose slots all start null.
 */
using UnityEngine;

namespace Accessors {
internal sealed class StringArrayFactory {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static string[] CreateArray(int length) {return new string[length];}
}
}
