/*
 * Keeps one Server.Data.DJRoomData in a static field for shared access.
 */
using UnityEngine;

namespace Accessors {
internal sealed class DJRoomDataHolder {
		internal static Server.Data.DJRoomData Value; 
}
}
