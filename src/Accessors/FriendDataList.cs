/*
 * Keeps one shared static list of FriendData, null until some code assigns it.
 */
using System.Collections.Generic;

namespace Accessors
{
    sealed class FriendDataList
    {
        internal static List<Server.Data.FriendData> Items;
    }
}
