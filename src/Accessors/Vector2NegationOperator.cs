/*
 * Returns the Vector2 with both components sign-flipped, so (3, -2) becomes (-3, 2).
 */
using System.Diagnostics;
using UnityEngine;

namespace Accessors
{
    sealed class Vector2NegationOperator
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static Vector2 Negate(Vector2 value) { return -value; }
    }
}
