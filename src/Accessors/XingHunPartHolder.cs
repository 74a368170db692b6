/*
 * Holds one XingHunPart in a static field, at its default until set.
 */
using UnityEngine;

namespace Accessors {
internal sealed class XingHunPartHolder {
		internal static XingHunPart Value; 
}
}
