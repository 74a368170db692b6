/*
 * Keeps one shared static KuafuJoinPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class KuafuJoinPartHolder
    {
        internal static KuafuJoinPart Instance;
    }
}
