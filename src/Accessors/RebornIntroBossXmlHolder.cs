/*
 * Keeps one shared static RebornIntroBossXML reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class RebornIntroBossXmlHolder
    {
        internal static RebornIntroBossXML Instance;
    }
}
