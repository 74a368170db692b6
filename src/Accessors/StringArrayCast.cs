/*
 * Casts an object to a string array with as, so any other input yields null.
 */
using System.Diagnostics;

namespace Accessors
{
    sealed class StringArrayCast
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static string[] AsStringArray(object value) { return value as string[]; }
    }
}
