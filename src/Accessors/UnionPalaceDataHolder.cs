/*
 * Keeps one shared static UnionPalaceData reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class UnionPalaceDataHolder
    {
        internal static Server.Data.UnionPalaceData Instance;
    }
}
