/*
 * Keeps one shared static Team_Part_Request reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class TeamPartRequestHolder
    {
        internal static Team_Part_Request Instance;
    }
}
