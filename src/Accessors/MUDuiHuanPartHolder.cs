/*
 * Shares a single MUDuiHuanPart through a static field, with no locking.
 */
using UnityEngine;

namespace Accessors {
internal sealed class MUDuiHuanPartHolder {
		internal static MUDuiHuanPart Value; 
}
}
