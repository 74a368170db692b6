/*
 * Compares two Point values through that type's own inequality operator and returns its result.
 */
using System.Diagnostics;
using AldaRix.Drawing;

namespace Accessors
{
    sealed class PointInequalityOperator
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static bool NotEquals(Point left, Point right) { return left != right; }
    }
}
