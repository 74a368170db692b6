/*
 * Hands out one shared T, made through Activator when the static field is first initialized and
 * returned unchanged by every Instance call.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

public class Singleton<T>
{
    [DebuggerNonUserCode, DebuggerStepThrough]
    protected Singleton()
    {
    }

    protected static readonly T mInstance = Activator.CreateInstance<T>();

    public static T Instance
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        get
        {
            return Singleton<T>.mInstance;
        }
    }
}
