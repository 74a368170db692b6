/*
 * Shares one YanHuiLingQuPart through a static field, with no locking.
 */
using UnityEngine;

namespace Accessors {
internal sealed class YanHuiLingQuPartHolder {
		internal static YanHuiLingQuPart Value; 
}
}
