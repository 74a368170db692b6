/*
 * Keeps one shared static HuodongPartChongzhiHuikuiPartFirstChongzhiPart reference, null until
 * some code assigns it.
 */
namespace Accessors
{
    sealed class HuodongChongzhiPartHolder
    {
        internal static HuodongPartChongzhiHuikuiPartFirstChongzhiPart Instance;
    }
}
