/*
 * Keeps one shared static GoodsItem reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class GoodsItemHolder
    {
        internal static GoodsItem Instance;
    }
}
