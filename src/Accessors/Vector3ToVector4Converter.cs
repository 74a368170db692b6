/*
 * Widens a Vector3 to a Vector4 by implicit conversion, keeping x, y and z and setting w to zero.
 */
using System.Diagnostics;
using UnityEngine;

namespace Accessors
{
    sealed class Vector3ToVector4Converter
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static Vector4 ToVector4(Vector3 value) { return value; }
    }
}
