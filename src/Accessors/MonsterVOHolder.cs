/*
 * Shares one MonsterVO value through a static field for shared access.
 */
using UnityEngine;

namespace Accessors {
internal sealed class MonsterVOHolder {
		internal static MonsterVO Value; 
}
}
