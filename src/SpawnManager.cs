/*
 * Lets callers clone a Unity object through a static method, passing the original to
 * UnityEngine.Object.Instantiate and returning its copy.
 */
using System;
using System.Diagnostics;
using UnityEngine;

public class SpawnManager
{
    [DebuggerNonUserCode, DebuggerStepThrough]
    public SpawnManager()
    {
    }

    [DebuggerNonUserCode, DebuggerStepThrough]
    public static UnityEngine.Object Instantiate(UnityEngine.Object original)
    {
        return UnityEngine.Object.Instantiate(original);
    }
}
