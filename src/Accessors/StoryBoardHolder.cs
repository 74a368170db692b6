/*
 * Keeps one shared static StoryBoard reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class StoryBoardHolder
    {
        internal static AldaRix.GameEngine.Logic.StoryBoard Instance;
    }
}
