/*
 * Holds one Modal3DShow in a static field, readable by any caller.
 */
using UnityEngine;

namespace Accessors {
internal sealed class Modal3DShowHolder {
		internal static Modal3DShow Value; 
}
}
