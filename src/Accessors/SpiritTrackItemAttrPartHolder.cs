/*
 * Keeps one shared static SpiritTrackItemAttrPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class SpiritTrackItemAttrPartHolder
    {
        internal static SpiritTrackItemAttrPart Instance;
    }
}
