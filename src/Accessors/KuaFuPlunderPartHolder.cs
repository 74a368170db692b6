/*
 * Keeps one KuaFuPlunderPart in a static field for shared access.
 */
using UnityEngine;

namespace Accessors {
internal sealed class KuaFuPlunderPartHolder {
		internal static KuaFuPlunderPart Value; 
}
}
