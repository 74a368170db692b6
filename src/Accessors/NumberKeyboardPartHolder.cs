/*
 * Keeps a single NumberKeyboardPart in a static field, with no locking.
 */
using UnityEngine;

namespace Accessors {
internal sealed class NumberKeyboardPartHolder {
		internal static NumberKeyboardPart Value; 
}
}
