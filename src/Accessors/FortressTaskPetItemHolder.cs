/*
 * Keeps one shared static FortressTaskPetItem reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class FortressTaskPetItemHolder
    {
        internal static FortressTaskPetItem Instance;
    }
}
