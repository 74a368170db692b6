/*
 * Holds one LoveFubenHelpPart in a static field, readable by any caller.
 */
using UnityEngine;

namespace Accessors {
internal sealed class LoveFubenHelpPartHolder {
		internal static LoveFubenHelpPart Value; 
}
}
