/*
 * Keeps one RiChangGuZhanChangPart in a static field, readable by any caller.
 */
using UnityEngine;

namespace Accessors {
internal sealed class RiChangGuZhanChangPartHolder {
		internal static RiChangGuZhanChangPart Value; 
}
}
