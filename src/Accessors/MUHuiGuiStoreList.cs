/*
 * Keeps one shared static list of MUHuiGuiStore entries, null until some code assigns it.
 */
using System.Collections.Generic;

namespace Accessors
{
    sealed class MUHuiGuiStoreList
    {
        internal static List<XMLCreater.MUHuiGuiStore> Items;
    }
}
