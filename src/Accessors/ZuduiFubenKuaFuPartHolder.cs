/*
 * Shares a single ZuduiFubenKuaFuPart through a static field for shared use.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ZuduiFubenKuaFuPartHolder {
		internal static ZuduiFubenKuaFuPart Value; 
}
}
