/*
 * Keeps one shared static WaitForCDNAsset reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class WaitForCdnAssetHolder
    {
        internal static WaitForCDNAsset Instance;
    }
}
