/*
 * Shares a single ShenDianRule value through a static field, with no locking.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ShenDianRuleHolder {
		internal static ShenDianRule Value; 
}
}
