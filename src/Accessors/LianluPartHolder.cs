/*
 * Shares one LianluPart through a static field, at its default until set.
 */
using UnityEngine;

namespace Accessors {
internal sealed class LianluPartHolder {
		internal static LianluPart Value; 
}
}
