/*
 * Keeps one shared static TeamPartItem reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class TeamPartItemHolder
    {
        internal static TeamPartItem Instance;
    }
}
