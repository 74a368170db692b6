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
        UnityEngine.Object original2 = UnityEngine.Object.Instantiate(original);
        return original2;
    }
}
