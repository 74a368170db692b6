/*
 * Holds one ShiLiPartRenWu in a static field, at its default until set.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ShiLiPartRenWuHolder {
		internal static ShiLiPartRenWu Value; 
}
}
