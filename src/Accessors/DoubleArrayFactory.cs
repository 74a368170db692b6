/*
 * Allocates a zero-filled double array of the given length; a negative length throws
 * OverflowException.
 */
using System.Diagnostics;

namespace Accessors
{
    sealed class DoubleArrayFactory
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static double[] CreateDoubleArray(int length) { return new double[length]; }
    }
}
