/*
 * Keeps one shared static MUQiRiKuangHuanPartChongZhiItem reference, null until some code assigns
 * it.
 */
namespace Accessors
{
    sealed class MUQiRiKuangHuanPartChongZhiItemHolder
    {
        internal static MUQiRiKuangHuanPartChongZhiItem Instance;
    }
}
