/*
 * Keeps one shared static XuanFuServerData reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class XuanFuServerDataHolder
    {
        internal static AldaRix.GameFramework.Logic.XuanFuServerData Instance;
    }
}
