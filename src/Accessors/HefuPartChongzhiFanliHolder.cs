/*
 * Keeps one shared static HefuPartChongzhiFanli reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class HefuPartChongzhiFanliHolder
    {
        internal static HefuPartChongzhiFanli Instance;
    }
}
