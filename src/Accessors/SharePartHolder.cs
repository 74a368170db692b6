/*
 * Keeps one shared static SharePart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class SharePartHolder
    {
        internal static SharePart Instance;
    }
}
