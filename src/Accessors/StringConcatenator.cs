/*
 * Joins two strings; a null operand acts as empty, so null plus "a" gives "a".
 */
using UnityEngine;

namespace Accessors {
internal sealed class StringConcatenator {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static string Concat(string left, string right) {return left + right;}
}
}
