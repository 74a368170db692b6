/*
 * Shares one int-keyed FashionLevelupVO dictionary; the field is null until assigned.
 */
using UnityEngine;

namespace Accessors {
internal sealed class FashionLevelupVOMapHolder {
		internal static System.Collections.Generic.Dictionary<int, FashionLevelupVO> Value; 
}
}
