/*
 * Keeps a single MarryLoveTockenPart in a static field shared by callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class MarryLoveTockenPartHolder {
		internal static MarryLoveTockenPart Value; 
}
}
