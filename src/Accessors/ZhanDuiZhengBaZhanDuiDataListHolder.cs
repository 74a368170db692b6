/*
 * Holds one shared list of ZhanDuiZhengBaZhanDuiData entries, null until assigned.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ZhanDuiZhengBaZhanDuiDataListHolder {
		internal static System.Collections.Generic.List<Server.Data.ZhanDuiZhengBaZhanDuiData> Value; 
}
}
