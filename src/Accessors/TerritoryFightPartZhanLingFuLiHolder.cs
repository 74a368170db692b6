/*
 * Keeps one TerritoryFightPartZhanLingFuLi in a static field, with no locking.
 */
using UnityEngine;

namespace Accessors {
internal sealed class TerritoryFightPartZhanLingFuLiHolder {
		internal static TerritoryFightPartZhanLingFuLi Value; 
}
}
