/*
 * Tells whether left is strictly longer than right by ticks; equal spans give false.
 */
using UnityEngine;
using System;

namespace Accessors {
internal sealed class TimeSpanComparer {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static bool IsGreater(System.TimeSpan left, System.TimeSpan right) {return left > right;}
}
}
