/*
 * Casts an object to Action<WWW> directly, so a delegate of another type throws
 * InvalidCastException.
 */
using System;
using System.Diagnostics;
using UnityEngine;

namespace Accessors
{
    sealed class WwwActionCast
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static Action<WWW> AsWwwAction(object value) { return (Action<WWW>)value; }
    }
}
