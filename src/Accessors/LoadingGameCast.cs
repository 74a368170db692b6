/*
 * Casts an object to LoadingGame with as, so null or mismatched input returns null.
 */
using System.Diagnostics;

namespace Accessors
{
    sealed class LoadingGameCast
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static LoadingGame AsLoadingGame(object value) { return value as LoadingGame; }
    }
}
