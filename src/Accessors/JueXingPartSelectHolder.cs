/*
 * Shares a single JueXingPartSelect through a static field, with no locking.
 */
using UnityEngine;

namespace Accessors {
internal sealed class JueXingPartSelectHolder {
		internal static JueXingPartSelect Value; 
}
}
