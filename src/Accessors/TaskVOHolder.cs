/*
 * Shares one TaskVO through a static field, at its default until set.
 */
using UnityEngine;

namespace Accessors {
internal sealed class TaskVOHolder {
		internal static TaskVO Value; 
}
}
