/*
 * Keeps one shared static HuoDongPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class HuoDongPartHolder
    {
        internal static HuoDongPart Instance;
    }
}
