/*
 * Small static helpers: one sets a Rectangle passed by reference back to its all-zero default,
 * several cast an object to one UI or event type with the as operator, and one holds a shared
 * static handler slot. Each cast returns null, rather than throwing, when the object is null or of
 * another type, so callers must check the result.
 */
using System.Diagnostics;
using AldaRix.GameEngine.SilverLight;

namespace Accessors
{
    internal sealed class RectangleResetter
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static void Reset(ref AldaRix.Drawing.Rectangle value)
        {
            // Writes through the ref parameter, so the caller's own variable gets X, Y, Width and
            // Height set to 0.
            value = default(AldaRix.Drawing.Rectangle);
        }
    }

    internal sealed class SpecialTextItemCaster
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static SpecialTextItem AsSpecialTextItem(object value)
        {
            return value as SpecialTextItem;
        }
    }

    internal sealed class GTextBlockExAccessor
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static GTextBlockExItem AsGTextBlockExItem(object value)
        {
            return value as GTextBlockExItem;
        }
    }

    internal sealed class BaseEventArgsCaster
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static BaseEventArgs AsBaseEventArgs(object value)
        {
            return value as BaseEventArgs;
        }
    }

    internal sealed class UIEventEventHandlerHolder
    {
        /// <summary>
        /// A single process-wide slot that starts null until some caller assigns it.
        /// </summary>
        internal static UIEventEventHandler CachedInstance;
    }

    internal sealed class GTabControlCaster
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static GTabControl AsGTabControl(object value)
        {
            return value as GTabControl;
        }
    }

    internal sealed class NoTitleWindowCaster
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static NoTitleWindow AsNoTitleWindow(object value)
        {
            return value as NoTitleWindow;
        }
    }
}
