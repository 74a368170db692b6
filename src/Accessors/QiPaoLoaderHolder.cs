/*
 * Keeps one QiPaoLoader in a static field for shared access.
 */
using UnityEngine;

namespace Accessors {
internal sealed class QiPaoLoaderHolder {
		internal static QiPaoLoader Value; 
}
}
