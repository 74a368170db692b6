/*
 * Casts any object to BangHuiUIItem with as, so null or any other type gives null.
 */
using System.Diagnostics;

namespace Accessors
{
    sealed class BangHuiUIItemCast
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static AldaRix.GameFramework.Logic.BangHuiUIItem AsBangHuiUIItem(object value) { return value as AldaRix.GameFramework.Logic.BangHuiUIItem; }
    }
}
