/*
 * Shares one SoulCometStoneGatheringAttribute through a static field used by all callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class SoulCometStoneGatheringAttributeHolder {
		internal static SoulCometStoneGatheringAttribute Value; 
}
}
