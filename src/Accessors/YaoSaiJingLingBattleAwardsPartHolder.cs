/*
 * Keeps a single YaoSaiJingLingBattleAwardsPart in a static field for shared access.
 */
using UnityEngine;

namespace Accessors {
internal sealed class YaoSaiJingLingBattleAwardsPartHolder {
		internal static YaoSaiJingLingBattleAwardsPart Value; 
}
}
