/*
 * Returns the RuntimeTypeHandle of the closed type DictionarySerializable with string keys and
 * OrderIDsStorage.VerifyInfo values.
 */
using UnityEngine;
using System;

namespace Accessors {
internal sealed class DictionarySerializableTypeHandle {
[System.Diagnostics.DebuggerNonUserCodeAttribute]    [System.Diagnostics.DebuggerStepThroughAttribute]    internal static System.RuntimeTypeHandle GetTypeHandle() {return typeof(DictionarySerializable<string, OrderIDsStorage.VerifyInfo>).TypeHandle;}
}
}
