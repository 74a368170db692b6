/*
 * Keeps one shared static GRadarMapPoint reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class GRadarMapPointHolder
    {
        internal static GRadarMapPoint Instance;
    }
}
