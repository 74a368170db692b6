/*
 * Keeps one Server.Data.JieriRecvKingItemData value in a shared static field.
 */
using UnityEngine;

namespace Accessors {
internal sealed class JieriRecvKingItemDataHolder {
		internal static Server.Data.JieriRecvKingItemData Value; 
}
}
