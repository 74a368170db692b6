/*
 * Holds one shared list of RoleOccuNameZhanLi entries, null until assigned.
 */
using UnityEngine;

namespace Accessors {
internal sealed class RoleOccuNameZhanLiListHolder {
		internal static System.Collections.Generic.List<Server.Data.RoleOccuNameZhanLi> Value; 
}
}
