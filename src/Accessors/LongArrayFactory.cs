/*
 * Allocates a long array of the given length, all zeros; a negative length throws.
 */
using UnityEngine;

namespace Accessors {
internal sealed class LongArrayFactory {
[System.Diagnostics.DebuggerNonUserCodeAttribute]    [System.Diagnostics.DebuggerStepThroughAttribute]    internal static long[] CreateArray(int length) {return new long[length];}
}
}
