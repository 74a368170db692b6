/*
 * Keeps one shared static TaskOverPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class TaskOverPartHolder
    {
        internal static TaskOverPart Instance;
    }
}
