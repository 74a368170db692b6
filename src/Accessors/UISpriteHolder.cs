/*
 * Keeps one shared static UISprite reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class UISpriteHolder
    {
        internal static UISprite Instance;
    }
}
