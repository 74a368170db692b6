/*
 * Keeps one shared static object array, null until some code assigns it.
 */
namespace Accessors
{
    sealed class ObjectArrayHolder
    {
        internal static object[] Items;
    }
}
