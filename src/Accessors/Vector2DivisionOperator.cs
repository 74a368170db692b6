/*
 * Divides both Vector2 components by the float divisor; a zero divisor yields infinities or NaN.
 */
using System.Diagnostics;
using UnityEngine;

namespace Accessors
{
    sealed class Vector2DivisionOperator
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static Vector2 Divide(Vector2 value, float divisor) { return value / divisor; }
    }
}
