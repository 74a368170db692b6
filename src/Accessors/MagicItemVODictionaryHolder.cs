/*
 * Keeps one shared static dictionary from int keys to MagicItemVO, null until assigned.
 */
using System.Collections.Generic;

namespace Accessors
{
    sealed class MagicItemVODictionaryHolder
    {
        internal static Dictionary<int, MagicItemVO> Items;
    }
}
