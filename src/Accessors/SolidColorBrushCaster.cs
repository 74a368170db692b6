/*
 * Casts to SolidColorBrush with as, so null or an object of any other type gives null rather than
 * an exception.
 */
using UnityEngine;

namespace Accessors {
internal sealed class SolidColorBrushCaster {
[System.Diagnostics.DebuggerNonUserCodeAttribute]    [System.Diagnostics.DebuggerStepThroughAttribute]    internal static AldaRix.GameEngine.SilverLight.SolidColorBrush Cast(object value) {return value as AldaRix.GameEngine.SilverLight.SolidColorBrush;}
}
}
