/*
 * Keeps one shared static TeamData reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class TeamDataHolder
    {
        internal static Server.Data.TeamData Instance;
    }
}
