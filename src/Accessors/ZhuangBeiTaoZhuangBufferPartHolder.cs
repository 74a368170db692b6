/*
 * Keeps one shared static ZhuangBeiTaoZhuangBufferPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class ZhuangBeiTaoZhuangBufferPartHolder
    {
        internal static ZhuangBeiTaoZhuangBufferPart Instance;
    }
}
