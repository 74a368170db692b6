/*
 * Keeps one shared static Zhuhun_Part reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class ZhuhunPartHolder
    {
        internal static Zhuhun_Part Instance;
    }
}
