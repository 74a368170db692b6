/*
 * Keeps one shared static jinglingSystemPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class JinglingSystemPartHolder
    {
        internal static jinglingSystemPart Instance;
    }
}
