/*
 * Keeps one shared static list of GuanZhanRoleMiniData, null until some code assigns it.
 */
using System.Collections.Generic;

namespace Accessors
{
    sealed class GuanZhanRoleMiniDataList
    {
        internal static List<GuanZhanRoleMiniData> Items;
    }
}
