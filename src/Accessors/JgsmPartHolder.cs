/*
 * Keeps one shared static JgsmPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class JgsmPartHolder
    {
        internal static JgsmPart Instance;
    }
}
