/*
 * Keeps one shared static ArmyTeQuanpartBuShu array, null until some code assigns it.
 */
namespace Accessors
{
    sealed class ArmyTeQuanPartBuShuArrayHolder
    {
        internal static ArmyTeQuanpartBuShu[] Items;
    }
}
