/*
 * Keeps one GamePayerRolePart in a static field, visible to every caller.
 */
using UnityEngine;

namespace Accessors {
internal sealed class GamePayerRolePartHolder {
		internal static GamePayerRolePart Value; 
}
}
