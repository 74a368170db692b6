/*
 * Holds one Server.Data.LingYuData value in a static field for shared use.
 */
using UnityEngine;

namespace Accessors {
internal sealed class LingYuDataHolder {
		internal static Server.Data.LingYuData Value; 
}
}
