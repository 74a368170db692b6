/*
 * Keeps one ShenQiData in a static field for shared access.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ShenQiDataHolder {
		internal static ShenQiData Value; 
}
}
