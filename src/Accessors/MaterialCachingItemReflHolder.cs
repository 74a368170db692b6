/*
 * Keeps one shared static MaterialCachingItemRefl reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class MaterialCachingItemReflHolder
    {
        internal static AldaRix.GameEngine.Logic.MaterialCachingItemRefl Instance;
    }
}
