/*
 * Keeps one shared static GFyingImageEx reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class GFyingImageExHolder
    {
        internal static GFyingImageEx Instance;
    }
}
