/*
 * Holds one shared Server.Data.ClientVerifyGift in a static field until replaced.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ClientVerifyGiftHolder {
		internal static Server.Data.ClientVerifyGift Value; 
}
}
