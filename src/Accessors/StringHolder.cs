/*
 * Shares one string through a static field; it is null until assigned.
 */
using UnityEngine;

namespace Accessors {
internal sealed class StringHolder {
		internal static string Value; 
}
}
