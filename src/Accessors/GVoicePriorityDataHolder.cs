/*
 * Holds one shared Server.Data.GVoicePriorityData value in a static field.
 */
using UnityEngine;

namespace Accessors {
internal sealed class GVoicePriorityDataHolder {
		internal static Server.Data.GVoicePriorityData Value; 
}
}
