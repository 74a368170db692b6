/*
 * Holds one PlayerTradingPart in a static field shared across callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class PlayerTradingPartHolder {
		internal static PlayerTradingPart Value; 
}
}
