/*
 * Keeps one shared static SpriteStateBase reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class SpriteStateBaseHolder
    {
        internal static SpriteStateBase Instance;
    }
}
