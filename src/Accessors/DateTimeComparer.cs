/*
 * Tests DateTime equality by ticks only, so a different Kind alone still counts as equal.
 */
using UnityEngine;
using System;

namespace Accessors {
internal sealed class DateTimeComparer {
[System.Diagnostics.DebuggerStepThroughAttribute]    [System.Diagnostics.DebuggerNonUserCodeAttribute]    internal static bool IsEqual(System.DateTime left, System.DateTime right) {return left == right;}
}
}
