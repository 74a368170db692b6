/*
 * Keeps one shared static TaLuoPaiJiHuoPart reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class TaLuoPaiJiHuoPartHolder
    {
        internal static TaLuoPaiJiHuoPart Instance;
    }
}
