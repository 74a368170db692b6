/*
 * Shares one CommonCompeteMonthAwardPart value through a static field, readable and writable by
 * any caller.
 */
using UnityEngine;

namespace Accessors {
internal sealed class CommonCompeteMonthAwardPartHolder {
		internal static CommonCompeteMonthAwardPart Value; 
}
}
