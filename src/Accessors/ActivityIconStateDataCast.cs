/*
 * Casts any object to ActivityIconStateData with as, so null or any other type gives null.
 */
using System.Diagnostics;

namespace Accessors
{
    sealed class ActivityIconStateDataCast
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static Server.Data.ActivityIconStateData AsActivityIconStateData(object value) { return value as Server.Data.ActivityIconStateData; }
    }
}
