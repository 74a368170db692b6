/*
 * Shares one SilverLight RectangleSL through a static field for shared use.
 */
using UnityEngine;

namespace Accessors {
internal sealed class RectangleSLHolder {
		internal static AldaRix.GameEngine.SilverLight.RectangleSL Value; 
}
}
