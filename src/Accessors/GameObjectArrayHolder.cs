/*
 * Shares one GameObject array through a static field; it is null until assigned.
 */
using UnityEngine;

namespace Accessors {
internal sealed class GameObjectArrayHolder {
		internal static UnityEngine.GameObject[] Value; 
}
}
