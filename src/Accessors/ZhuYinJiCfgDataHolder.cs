/*
 * Keeps one shared static ZhuYinJiCfgData reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class ZhuYinJiCfgDataHolder
    {
        internal static ZhuYinJiCfgData Instance;
    }
}
