/*
 * Shares one ZhanMengLianSaiMianRankPart through a static field, readable by any caller.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ZhanMengLianSaiMianRankPartHolder {
		internal static ZhanMengLianSaiMianRankPart Value; 
}
}
