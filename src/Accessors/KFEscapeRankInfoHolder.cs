/*
 * Keeps one shared static KFEscapeRankInfo reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class KFEscapeRankInfoHolder
    {
        internal static Server.Data.KFEscapeRankInfo Instance;
    }
}
