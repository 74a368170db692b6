/*
 * Keeps one ZhanMengShenDianPartItem in a static field shared by callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ZhanMengShenDianPartItemHolder {
		internal static ZhanMengShenDianPartItem Value; 
}
}
