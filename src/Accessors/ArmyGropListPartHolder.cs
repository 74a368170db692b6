/*
 * Keeps one shared static ArmyGropListPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class ArmyGropListPartHolder
    {
        internal static ArmyGropListPart Instance;
    }
}
