/*
 * Casts an object to a UnityEngine Mesh directly, so a wrong type throws InvalidCastException.
 */
using System.Diagnostics;
using UnityEngine;

namespace Accessors
{
    sealed class MeshCast
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static Mesh AsMesh(object value) { return (Mesh)value; }
    }
}
