/*
 * Keeps one XinQuHuoDongListItem in a static field shared by callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class XinQuHuoDongListItemHolder {
		internal static XinQuHuoDongListItem Value; 
}
}
