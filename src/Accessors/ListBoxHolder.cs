/*
 * Keeps one shared static ListBox reference, null until some code assigns it.
 */
using AldaRix.GameEngine.SilverLight;
namespace Accessors
{
    sealed class ListBoxHolder
    {
        internal static ListBox Instance;
    }
}
