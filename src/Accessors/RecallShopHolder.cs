/*
 * Keeps one shared static RecallShop reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class RecallShopHolder
    {
        internal static RecallShop Instance;
    }
}
