/*
 * Keeps one shared static GameManager reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class GameManagerHolder
    {
        internal static GameManager Instance;
    }
}
