/*
 * Holds one FamilyFlagUpLevePart in a static field shared across all callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class FamilyFlagUpLevePartHolder {
		internal static FamilyFlagUpLevePart Value; 
}
}
