/*
 * Holds a single HuiGuiHuoDongPart in a static field for shared access.
 */
using UnityEngine;

namespace Accessors {
internal sealed class HuiGuiHuoDongPartHolder {
		internal static HuiGuiHuoDongPart Value; 
}
}
