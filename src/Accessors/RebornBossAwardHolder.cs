/*
 * Keeps one shared static RebornBossAwardVO reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class RebornBossAwardHolder
    {
        internal static RebornBossAwardVO Instance;
    }
}
