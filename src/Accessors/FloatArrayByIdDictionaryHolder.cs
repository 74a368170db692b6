/*
 * Keeps one shared static dictionary from int keys to float arrays, null until assigned.
 */
using System.Collections.Generic;

namespace Accessors
{
    sealed class FloatArrayByIdDictionaryHolder
    {
        internal static Dictionary<int, float[]> Items;
    }
}
