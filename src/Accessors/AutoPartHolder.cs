/*
 * Keeps one shared static AutoPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class AutoPartHolder
    {
        internal static AutoPart Instance;
    }
}
