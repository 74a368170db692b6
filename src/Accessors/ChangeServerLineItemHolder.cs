/*
 * Stores one ChangeServerLineItem in a static field shared by all callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ChangeServerLineItemHolder {
		internal static ChangeServerLineItem Value; 
}
}
