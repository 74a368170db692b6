/*
 * Returns the RuntimeTypeHandle of System.ComponentModel.DescriptionAttribute, letting callers use
 * the handle rather than a Type.
 */
using UnityEngine;
using System;

namespace Accessors {
internal sealed class DescriptionAttributeTypeHandle {
[System.Diagnostics.DebuggerNonUserCodeAttribute]    [System.Diagnostics.DebuggerStepThroughAttribute]    internal static System.RuntimeTypeHandle GetTypeHandle() {return typeof(System.ComponentModel.DescriptionAttribute).TypeHandle;}
}
}
