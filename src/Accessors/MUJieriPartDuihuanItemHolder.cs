/*
 * Holds one MUJieriPartDuihuanItem in a static field for shared access.
 */
using UnityEngine;

namespace Accessors {
internal sealed class MUJieriPartDuihuanItemHolder {
		internal static MUJieriPartDuihuanItem Value; 
}
}
