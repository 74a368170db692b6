/*
 * Returns the RuntimeTypeHandle of ConfigGoods through typeof, so no ConfigGoods instance is
 * needed.
 */
using System;
using System.Diagnostics;

namespace Accessors
{
    sealed class ConfigGoodsTypeHandleProvider
    {
        [DebuggerNonUserCode, DebuggerStepThrough]
        internal static RuntimeTypeHandle GetConfigGoodsTypeHandle() { return typeof (ConfigGoods).TypeHandle; }
    }
}
