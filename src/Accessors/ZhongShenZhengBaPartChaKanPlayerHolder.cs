/*
 * Keeps one shared static ZhongShenZhengBaPartChaKanPlayer reference, null until some code assigns
 * it.
 */
namespace Accessors
{
    sealed class ZhongShenZhengBaPartChaKanPlayerHolder
    {
        internal static ZhongShenZhengBaPartChaKanPlayer Instance;
    }
}
