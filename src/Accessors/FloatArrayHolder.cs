/*
 * Keeps one shared static float array, null until some code assigns it.
 */
namespace Accessors
{
    sealed class FloatArrayHolder
    {
        internal static float[] Items;
    }
}
