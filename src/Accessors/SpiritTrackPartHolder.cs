/*
 * Keeps one shared static SpiritTrackPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class SpiritTrackPartHolder
    {
        internal static SpiritTrackPart Instance;
    }
}
