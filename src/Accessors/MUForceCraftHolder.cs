/*
 * Keeps one XMLCreater.MUForceCraft value in a shared static field.
 */
using UnityEngine;

namespace Accessors {
internal sealed class MUForceCraftHolder {
		internal static XMLCreater.MUForceCraft Value; 
}
}
