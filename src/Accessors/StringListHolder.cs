/*
 * Holds one shared list of strings in a static field, null until set.
 */
using UnityEngine;

namespace Accessors {
internal sealed class StringListHolder {
		internal static System.Collections.Generic.List<string> Value; 
}
}
