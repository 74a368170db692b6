/*
 * Keeps one shared static CompeteCityPartTishi reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class CompeteCityPartTishiHolder
    {
        internal static CompeteCityPartTishi Instance;
    }
}
