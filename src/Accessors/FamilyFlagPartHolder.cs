/*
 * Keeps one shared static FamilyFlagPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class FamilyFlagPartHolder
    {
        internal static FamilyFlagPart Instance;
    }
}
