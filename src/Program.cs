/*
 * Static helpers that turn small inputs into wider integers: one copies a byte into every byte of
 * a ulong, the other mixes a seed over repeated steps.
 */
using System.Diagnostics;
using UnityEngine;


public static class Program
{
    public static readonly ulong[] sekeys;

    [DebuggerNonUserCode]
    [DebuggerStepThrough]
    public static ulong GetSpeedKey(byte key)
    {
        ulong num = key;
        ulong num2 = key;
        num2 |= num << 8;
        num2 |= num << 0x10;
        num2 |= num << 0x18;
        num2 |= num << 0x20;
        num2 |= num << 40;
        num2 |= num << 0x30;
        // Each shift moves the byte into the next 8-bit lane, so a key of 0xAB gives
        // 0xABABABABABABABAB.
        return (num2 | (num << 0x38));
    }

    [DebuggerNonUserCode]
    [DebuggerStepThrough]
    private static uint GenSceneRandom(uint seed, int loop)
    {
        uint num = seed;
        uint num2 = 362436069;
        // The loop runs loop + 1 times, so loop 0 still does one step; a negative loop skips it,
        // and the result then joins the fixed start value with the seed.
        for (int i = 0; i <= loop; i++)
        {
            num2 = (0x9069 * (num2 & 0xffff)) + (num2 >> 0x10);
            num = (0x464c * (num & 0xffff)) + (num >> 0x10);
        }
        return ((num2 << 0x10) + num);
    }
}
