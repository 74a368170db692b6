/*
 * Keeps one shared static list of HongBaoTipData, null until some code assigns it.
 */
using System.Collections.Generic;

namespace Accessors
{
    sealed class HongBaoTipDataList
    {
        internal static List<HongBaoTipData> Items;
    }
}
