/*
 * Keeps one shared static NPCDialogMobaiPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class NPCDialogMobaiPartHolder
    {
        internal static NPCDialogMobaiPart Instance;
    }
}
