/*
 * Keeps one shared static MUJieriPartmeiriChongzhiItem reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class MUJieriPartmeiriChongzhiItemHolder
    {
        internal static MUJieriPartmeiriChongzhiItem Instance;
    }
}
