/*
 * Keeps one shared static WolfSoulField_World reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class WolfSoulFieldWorldHolder
    {
        internal static WolfSoulField_World Instance;
    }
}
