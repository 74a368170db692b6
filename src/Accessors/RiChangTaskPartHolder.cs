/*
 * Keeps one shared static RiChangTaskPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class RiChangTaskPartHolder
    {
        internal static RiChangTaskPart Instance;
    }
}
