/*
 * Shares one MUJieriPartFanbei through a static field, at its default until set.
 */
using UnityEngine;

namespace Accessors {
internal sealed class MUJieriPartFanbeiHolder {
		internal static MUJieriPartFanbei Value; 
}
}
