/*
 * Holds one shared int array in a static field, null until assigned.
 */
using UnityEngine;

namespace Accessors {
internal sealed class IntArrayHolder {
		internal static int[] Value; 
}
}
