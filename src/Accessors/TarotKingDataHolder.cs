/*
 * Holds one TarotKingData value in a static field shared by callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class TarotKingDataHolder {
		internal static TarotKingData Value; 
}
}
