/*
 * Keeps a single shared ArmyTeQuanpart value in a static field, no locking.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ArmyTeQuanpartHolder {
		internal static ArmyTeQuanpart Value; 
}
}
