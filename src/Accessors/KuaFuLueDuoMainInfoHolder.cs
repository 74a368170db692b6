/*
 * Holds one Server.Data.KuaFuLueDuoMainInfo in a static field shared by callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class KuaFuLueDuoMainInfoHolder {
		internal static Server.Data.KuaFuLueDuoMainInfo Value; 
}
}
