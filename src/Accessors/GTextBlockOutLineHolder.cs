/*
 * Keeps a single GTextBlockOutLine reference in a static field for shared use.
 */
using AldaRix.GameEngine.SilverLight;
using UnityEngine;

namespace Accessors {
internal sealed class GTextBlockOutLineHolder {
		internal static GTextBlockOutLine Value; 
}
}
