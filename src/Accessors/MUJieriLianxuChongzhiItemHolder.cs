/*
 * Keeps one shared static MUJieriLianxuChongzhiItem reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class MUJieriLianxuChongzhiItemHolder
    {
        internal static MUJieriLianxuChongzhiItem Instance;
    }
}
