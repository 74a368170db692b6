/*
 * Holds one TuiGuangPart in a static field, readable by any caller.
 */
using UnityEngine;

namespace Accessors {
internal sealed class TuiGuangPartHolder {
		internal static TuiGuangPart Value; 
}
}
