/*
 * Casts an object to EndEventHandler directly, so a mismatched type throws InvalidCastException
 * while null passes through.
 */
using System.Diagnostics;

namespace Accessors
{
    sealed class EndEventHandlerCast
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static EndEventHandler AsEndEventHandler(object value) { return (EndEventHandler)value; }
    }
}
