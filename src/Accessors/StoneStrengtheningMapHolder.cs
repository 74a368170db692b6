/*
 * Holds one int-keyed StoneStrengtheningAttribute dictionary, null until assigned.
 */
using UnityEngine;

namespace Accessors {
internal sealed class StoneStrengtheningMapHolder {
		internal static System.Collections.Generic.Dictionary<int, StoneStrengtheningAttribute> Value; 
}
}
