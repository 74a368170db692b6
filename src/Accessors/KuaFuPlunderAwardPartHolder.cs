/*
 * Keeps one shared static KuaFuPlunderAwardPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class KuaFuPlunderAwardPartHolder
    {
        internal static KuaFuPlunderAwardPart Instance;
    }
}
