/*
 * Casts an object to NPCInfoVO with as, so null or mismatched input returns null.
 */
using System.Diagnostics;

namespace Accessors
{
    sealed class NPCInfoVOCast
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static NPCInfoVO AsNpcInfoVO(object value) { return value as NPCInfoVO; }
    }
}
