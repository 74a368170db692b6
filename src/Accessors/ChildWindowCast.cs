/*
 * Casts an object to GChildWindow with as, giving null instead of throwing when the type does not
 * match.
 */
using AldaRix.GameEngine.SilverLight;
using System.Diagnostics;

namespace Accessors
{
    sealed class ChildWindowCast
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static GChildWindow AsChildWindow(object value) { return value as GChildWindow; }
    }
}
