/*
 * Shares a single WeaponResLoader through a static field for shared use.
 */
using UnityEngine;

namespace Accessors {
internal sealed class WeaponResLoaderHolder {
		internal static WeaponResLoader Value; 
}
}
