/*
 * Keeps a single TaLuoPaiTeQuanPart in a static field for shared access.
 */
using UnityEngine;

namespace Accessors {
internal sealed class TaLuoPaiTeQuanPartHolder {
		internal static TaLuoPaiTeQuanPart Value; 
}
}
