/*
 * Keeps one shared static OlympicsPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class OlympicsPartHolder
    {
        internal static OlympicsPart Instance;
    }
}
