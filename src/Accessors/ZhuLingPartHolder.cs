/*
 * Holds one ZhuLing_Part in a static field, at its default until set.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ZhuLingPartHolder {
		internal static ZhuLing_Part Value; 
}
}
