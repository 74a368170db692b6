/*
 * Keeps one shared static UsedYuansuEqipData reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class UsedYuansuEqipDataHolder
    {
        internal static UsedYuansuEqipData Instance;
    }
}
