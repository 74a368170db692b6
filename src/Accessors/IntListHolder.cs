/*
 * Keeps one shared static list of int values, null until some code assigns it.
 */
using System.Collections.Generic;

namespace Accessors
{
    sealed class IntListHolder
    {
        internal static List<int> Items;
    }
}
