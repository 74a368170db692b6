/*
 * Keeps one shared static RequestMarryPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class RequestMarryPartHolder
    {
        internal static RequestMarryPart Instance;
    }
}
