/*
 * Keeps one shared static ServerBufferZhaoHui reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class ServerBufferZhaoHuiHolder
    {
        internal static ServerBufferZhaoHui Instance;
    }
}
