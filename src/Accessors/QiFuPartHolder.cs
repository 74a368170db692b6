/*
 * Shares a single QiFuPart through a static field, at its default until set.
 */
using UnityEngine;

namespace Accessors {
internal sealed class QiFuPartHolder {
		internal static QiFuPart Value; 
}
}
