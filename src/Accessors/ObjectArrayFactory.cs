/*
 * Creates object arrays of a given length; each element starts null, and a negative length throws.
 */
using System.Diagnostics;

namespace Accessors
{
    internal sealed class ObjectArrayFactory
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static object[] CreateArray(int length)
        {
            return new object[length];
        }
    }
}
